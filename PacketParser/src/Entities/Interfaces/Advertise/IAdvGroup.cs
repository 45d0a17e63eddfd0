/*
 * Declares a read-write contract over IHasGuid with a GroupName, a Status flag and a ParentGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IAdvGroup : IHasGuid
    {
        string GroupName { get; set; }
        bool Status { get; set; }
        Guid ParentGuid { get; set; }
    }
}
