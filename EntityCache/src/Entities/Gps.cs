/*
 * Stores one GPS point keyed by Guid, with position, speed, accuracy, timing and distances from
 * the previous and starting points. It builds a Persian caption from those values on demand. As an
 * ISyncFromClient2Server entity it tracks server status and delivery results. Delivery updates go
 * to GPSBusiness, and a save result is forwarded to the stored copy that GPSBusiness loads by the
 * response's Guid.
 */
using PacketParser;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using SQLite;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Entities
{
    public class Gps : IGPS, IHasGuid, ISyncFromClient2Server<Gps>
    {
        public double Accuracy { get; set; }
        public EnGpsActivity Activity { get; set; }
        public double Altitude { get; set; }
        public double Bearing { get; set; }
        public string ColorHex { get; set; }
        public DateTime DateM { get; set; }
        [Ignore]
        public string Description
        {
            // Built on each read. It passes GPSTime to Minutes2TimeFormat as minutes since
            // midnight, so 14:35 gives 875. It adds a stop-duration segment only when the point
            // lasted over 120 seconds, and each distance segment only when that distance rounds
            // above zero. Math.Round uses banker's rounding, so 0.5 m gives 0 and is left out
            // while 0.6 m gives 1. N0 uses the current culture's group separators. Any exception
            // is logged and yields null.
            get
            {
                using (new PerfMonitor("Description", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Entities\\Gps.cs"))
                {
                    try
                    {
                        string t = "زمان:" + Calendar.Minutes2TimeFormat(GPSTime.Hour * 60 + GPSTime.Minute);
                        if (PointDurationSeconds > 120)
                        {
                            t += " ** مدت توقف:" + PointDurationTime;
                        }
                        if (Math.Round(FromLastPointDistance, 0) > 0)
                        {
                            t += " ** فاصله از نقطه قبلی:" + FromLastPointDistance.ToString("N0") + "متر";
                        }
                        if (Math.Round(FromStartPointDistance, 0) > 0)
                        {
                            t += " ** فاصله از ایتدای مسیر:" + FromStartPointDistance.ToString("N0") + "متر";
                        }
                        return t;
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                        return null;
                    }
                }
            }
            // Assigned values are discarded; the caption is always rebuilt from the other
            // properties.
            set
            { }
        }
        
        public double Distance { get; set; }
        public double FromLastPointDistance { get; set; }
        public double FromStartPointDistance { get; set; }
        public DateTime GPSTime { get; set; }
        public string Icon { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double PointDurationSeconds { get; set; }
        [Ignore]
        public string PointDurationTime => Calendar.Minutes2TimeFormat((int)(PointDurationSeconds / 60));
        public int PreviewsID { get; set; }
        public double Speed { get; set; }
        public double Time { get; set; }
        public int UId { get; set; }
        public Guid UserAccGuid { get; set; }
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public int ReferencedId { get; set; }

        /// <summary>
        /// Indexed so points can be selected by their sync state with the server.
        /// </summary>
        [Indexed]
        public ServerStatusForClient ServerStatus { get; set; }

        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        public async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del,
            CancellationToken token, short tryCount, string tranName)
        {
            return await EntityCache.Business.GPSBusiness.SetDeliveryAsync(del, token, tryCount, tranName);
        }

        /// <summary>
        /// Does not act on this instance: it loads the stored point whose Guid matches item.Guid
        /// and calls the same method on that loaded copy.
        /// </summary>
        public async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token,
            short tryCount, string tranName)
        {
            return await (await EntityCache.Business.GPSBusiness.GetAsync(item.Guid)).SetSaveResultAsync(item, token, tryCount, tranName);
        }

        public Gps() { }
    }
}
