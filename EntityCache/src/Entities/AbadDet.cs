/*
 * Holds one shape row in the SQLite cache, keyed by Guid and tied to a parent through MasterGuid.
 * It stores three coordinates, a count, a shape type and its shape details.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace EntityCache.Entities
{
    public class AbadDet : IAbadDet, PacketParser.Entities.IHasGuid, PacketParser.Entities.Interfaces.IHasMasterGuid
    {

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public double Count { get; set; }

        public PacketParser.Entities.Shape ShapeType { get; set; }

        public PacketParser.Entities.ShapeInfo ShapeInformation { get; set; }

        [SQLite.PrimaryKey]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public Guid MasterGuid { get; set; }
    }
}
