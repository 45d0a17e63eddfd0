/*
 * Declares a read-write contract over IHasGuid for a Name and Family pair with a VisitorGuid link,
 * a Status flag and a Modified time.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IOwner : IHasGuid
    {
        Guid Guid { get; set; }
        DateTime Modified { get; set; }
        string Name { get; set; }
        string Family { get; set; }
        Guid VisitorGuid { get; set; }
        bool Status { get; set; }
    }
}
