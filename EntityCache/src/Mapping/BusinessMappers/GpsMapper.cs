/*
 * Copies GPS point records between the business type GPSBusiness and the web type WebGPS in both
 * directions, and from one GPSBusiness into another. Every Map overload assigns the same
 * twenty-two properties, covering Guid, Modified, position, timing and distance values and the
 * user fields. Each fills a supplied or new destination and returns null for a null source.
 * Exceptions during copying are logged, and the possibly partial destination is returned. The
 * MapList overloads pass sequences to MapperUtilities.MapList with this mapper as the element
 * converter.
 */
using System.Collections.Generic;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// Three IItemMapper contracts on one type with no fields. The static parameter types of a call
    /// pick which direction runs.
    /// </summary>
    public class GpsMapper :
        IItemMapper<GPSBusiness, WebGPS>,
        IItemMapper<GPSBusiness, GPSBusiness>,
        IItemMapper<WebGPS, GPSBusiness>
    {
        /// <summary>
        /// The shared instance is created at type initialization; only this class can reassign it.
        /// </summary>
        public static GpsMapper Instance { get; private set; } = new GpsMapper();
        
        /// <summary>
        /// Business to web: assigns each property straight across with no arithmetic or formatting.
        /// Latitude, Longitude, Speed and the distance values arrive exactly as the business object
        /// holds them, and the caller's destination is returned when one was passed.
        /// </summary>
        public WebGPS Map(GPSBusiness source, WebGPS destination = null)
        {
            try
            {
                // A null source returns null without touching a supplied destination, so callers
                // should rely on the return value.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A destination is created only when none is given; otherwise the existing object
                // is overwritten in place.
                if (destination == null)
                    destination = new WebGPS();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Accuracy = source.Accuracy;
                destination.Activity = source.Activity;
                destination.Altitude = source.Altitude;
                destination.Bearing = source.Bearing;
                destination.ColorHex = source.ColorHex;
                destination.DateM = source.DateM;
                destination.Description = source.Description;
                destination.Distance = source.Distance;
                destination.FromLastPointDistance = source.FromLastPointDistance;
                destination.FromStartPointDistance = source.FromStartPointDistance;
                destination.GPSTime = source.GPSTime;
                destination.Icon = source.Icon;
                destination.Latitude = source.Latitude;
                destination.Longitude = source.Longitude;
                destination.PointDurationSeconds = source.PointDurationSeconds;
                destination.PreviewsID = source.PreviewsID;
                destination.Speed = source.Speed;
                destination.Time = source.Time;
                destination.UId = source.UId;
                destination.UserAccGuid = source.UserAccGuid;
            }
            catch (System.Exception ex)
            {
                // The exception is logged and not rethrown. For example, if the Latitude
                // assignment threw, Guid through Icon would already be updated, while Latitude
                // onward would keep their previous values.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Passes this as the element mapper; the element types (GPSBusiness to WebGPS) select the
        /// matching interface.
        /// </summary>
        public List<WebGPS> MapList(IEnumerable<GPSBusiness> source, List<WebGPS> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Business to business: copies the same twenty-two properties. With no destination this
        /// yields a separate instance with equal values; otherwise it refreshes an existing one.
        /// </summary>
        public GPSBusiness Map(GPSBusiness source, GPSBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                if (destination == null)
                    destination = new GPSBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Accuracy = source.Accuracy;
                destination.Activity = source.Activity;
                destination.Altitude = source.Altitude;
                destination.Bearing = source.Bearing;
                destination.ColorHex = source.ColorHex;
                destination.DateM = source.DateM;
                destination.Description = source.Description;
                destination.Distance = source.Distance;
                destination.FromLastPointDistance = source.FromLastPointDistance;
                destination.FromStartPointDistance = source.FromStartPointDistance;
                destination.GPSTime = source.GPSTime;
                destination.Icon = source.Icon;
                destination.Latitude = source.Latitude;
                destination.Longitude = source.Longitude;
                destination.PointDurationSeconds = source.PointDurationSeconds;
                destination.PreviewsID = source.PreviewsID;
                destination.Speed = source.Speed;
                destination.Time = source.Time;
                destination.UId = source.UId;
                destination.UserAccGuid = source.UserAccGuid;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// List form of the business-to-business copy.
        /// </summary>
        public List<GPSBusiness> MapList(IEnumerable<GPSBusiness> source, List<GPSBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web to business: mirrors the first Map property for property. A GPSBusiness mapped to
        /// WebGPS and back keeps all twenty-two values.
        /// </summary>
        public GPSBusiness Map(WebGPS source, GPSBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                if (destination == null)
                    destination = new GPSBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Accuracy = source.Accuracy;
                destination.Activity = source.Activity;
                destination.Altitude = source.Altitude;
                destination.Bearing = source.Bearing;
                destination.ColorHex = source.ColorHex;
                destination.DateM = source.DateM;
                destination.Description = source.Description;
                destination.Distance = source.Distance;
                destination.FromLastPointDistance = source.FromLastPointDistance;
                destination.FromStartPointDistance = source.FromStartPointDistance;
                destination.GPSTime = source.GPSTime;
                destination.Icon = source.Icon;
                destination.Latitude = source.Latitude;
                destination.Longitude = source.Longitude;
                destination.PointDurationSeconds = source.PointDurationSeconds;
                destination.PreviewsID = source.PreviewsID;
                destination.Speed = source.Speed;
                destination.Time = source.Time;
                destination.UId = source.UId;
                destination.UserAccGuid = source.UserAccGuid;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// List form of the web-to-business conversion.
        /// </summary>
        public List<GPSBusiness> MapList(IEnumerable<WebGPS> source, List<GPSBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
