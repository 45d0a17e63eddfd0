/*
 * Describes a detail row with a price, a GuidCheck link and a MasterGuid link to its header.
 */
using System;

namespace PacketParser.Entities
{
    public interface IPardakhtCheckM : IHasGuid
    {
        string Description { get; set; } 
        Guid GuidCheck { get; set; }
        decimal Price { get; set; }
        Guid DecimalGuid { get; set; }
        Guid MasterGuid { get; set; }
    }
}
