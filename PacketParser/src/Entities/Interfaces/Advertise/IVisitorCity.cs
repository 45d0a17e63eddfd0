/*
 * Declares a link row over IHasGuid that joins a VisitorGuid to a CityGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IVisitorCity : IHasGuid
    {
        Guid VisitorGuid { get; set; }
        Guid CityGuid { get; set; }
    }
}
