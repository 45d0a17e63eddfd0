using System;

namespace PacketParser.Entities.Interfaces
{
    /// <summary>
    /// Count has no fixed unit, so its meaning depends on ShapeType.
    /// </summary>
    public interface IAbadDet
    {
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
        // Count could be any thing like Meter or Cubic
        double Count { get; set; }
        Shape ShapeType { get; set; }
        ShapeInfo ShapeInformation { get; set; }
        Guid Guid { get; set; }
        DateTime Modified { get; set; }
    }
}
