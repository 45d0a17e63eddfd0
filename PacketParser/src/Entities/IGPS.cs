/*
 * One GPS point that extends IHasGuid. It holds coordinates, accuracy, speed, bearing, times, and
 * distances from the last point and from the start point, along with ColorHex and Icon strings.
 */
using System;


namespace PacketParser.Entities
{
    public interface IGPS : IHasGuid
    {
        double Accuracy { get; set; }
        EnGpsActivity Activity { get; set; }
        double Altitude { get; set; }
        double Bearing { get; set; }
        string ColorHex { get; set; }
        DateTime DateM { get; set; }
        string Description { get; set; }
        double Distance { get; set; }
        double FromLastPointDistance { get; set; }
        double FromStartPointDistance { get; set; }
        DateTime GPSTime { get; set; }
        string Icon { get; set; }
        double Latitude { get; set; }
        double Longitude { get; set; }
        /// <summary>
        /// PointDurationSeconds is settable while PointDurationTime is get-only, so callers cannot
        /// set the time form through this contract.
        /// </summary>
        double PointDurationSeconds { get; set; }
        string PointDurationTime { get; }
        /// <summary>
        /// PreviewsID and UId are int members kept beside UserAccGuid.
        /// </summary>
        int PreviewsID { get; set; }
        double Speed { get; set; }
        double Time { get; set; }
        int UId { get; set; }
        Guid UserAccGuid { get; set; }
    }
}
