/*
 * Plain data object implementing IAbadDet: double values X, Y, Z and Count, a shape type with its
 * ShapeInfo, a Guid and a Modified time.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public class WebAbad : IAbadDet
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double Count { get; set; }
        public Shape ShapeType { get; set; }
        public ShapeInfo ShapeInformation { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
    }
}
