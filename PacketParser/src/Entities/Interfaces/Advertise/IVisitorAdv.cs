/*
 * Declares a link row over IHasGuid that joins a VisitorGuid to an AdvGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IVisitorAdv : IHasGuid
    {
        Guid VisitorGuid { get; set; }
        Guid AdvGuid { get; set; }
    }
}
