/*
 * Declares a read-write row contract over IHasGuid under a MasterGuid, with DptGuidSrc and
 * DptGuidDst, a PrdGuid, quantities, prices and a Serial.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
public interface IDepEnteghalDet : IHasGuid
{
Guid Guid { get; set; }
Guid MasterGuid { get; set; }
Guid DptGuidSrc { get; set; }
Guid DptGuidDst { get; set; }
Guid PrdGuid { get; set; }
/// <summary>
/// Quantity and V2Qt are double while Price and V2Price are decimal, so a line total needs a cast,
/// e.g. (decimal)Quantity * Price.
/// </summary>
double Quantity { get; set; }
Guid VahedGuid { get; set; }
string Description { get; set; }
string Serial { get; set; }
decimal Price { get; set; }
double V2Qt { get; set; }
Guid TypeGuid { get; set; }
decimal V2Price { get; set; }
}
}
