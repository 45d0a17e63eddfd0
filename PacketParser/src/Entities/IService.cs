/*
 * Describes a service with a name, group and unit links, eight numbered prices, a HesabType, a
 * TafsilLevel with its Guid, a code and status flags; it extends IHasGuid.
 */
using System;

namespace PacketParser.Entities
{
    public interface IService : IHasGuid
    {
        string Name { get; set; }
        HesabType HType { get; set; }
        Guid GroupGuid { get; set; }
        Guid VahedGuid { get; set; }
        decimal Price1 { get; set; }
        decimal Price2 { get; set; }
        decimal Price3 { get; set; }
        decimal Price4 { get; set; }
        decimal Price5 { get; set; }
        decimal Price6 { get; set; }
        decimal Price7 { get; set; }
        decimal Price8 { get; set; }
        short TafsilLevel { get; set; }
        Guid TafsilLevelGuid { get; set; }
        /// <summary>
        /// Code is a string here, unlike the long Code on IProductCompact and IPrdGroup.
        /// </summary>
        string Code { get; set; }
        string Description { get; set; }
        bool Status { get; set; }
        bool IsMaliat { get; set; }
    }
}
