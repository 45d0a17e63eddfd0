/*
 * Turns an Android Location into a GPSBusiness record tied to the current user and saves it
 * through the shared ClsCache. Problems are collected in a ReturnedSaveFuncInfo instead of being
 * thrown. A private helper maps an int to EnGpsActivity and falls back to 0 for any value outside
 * the enum's range.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Locations;
using IXRIVAN.Classes.Misc;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser;
using EntityCache;

namespace IXRIVAN.DAL
{
    static class GpsExtensions
    {
        /// <summary>
        /// Save Location To Database For Sync Later
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveLocationAsync(this Location l,
            CancellationToken token, EnGpsActivity activity = 0)
        {
            // The preconditions are a live cache and a non-null current user; if either is
            // missing, an error result is returned. The save is cancelled through the cache
            // buffer's own token, or through CancellationToken.None when the buffer is null.
            var ret = new ReturnedSaveFuncInfo();
            // Records the last step reached, so a logged exception shows where the save failed.
            var line = 0;
            try
            {
                line = 1;
                if (ClsCache.StaticCache == null || ClsCache.StaticCache.IsDisposed) return ret.AddError("cache is null or disposed!");
                line = 2;
                if (EntityCache.Business.Accounting.UserAccBusiness.CurrentUser == null)
                    return ret.AddError("CurrentUser is null!!");
                line = 3;
                // Location.Time is milliseconds since the Unix epoch in UTC, so adding it to
                // 1970-01-01 gives the fix time in UTC.
                var gpsBaseColumns = new DateTime(1970, 1, 1);
                line = 4;
                var gps = new EntityCache.Business.GPSBusiness
                {
                    Latitude = l.Latitude,
                    Longitude = l.Longitude,
                    Bearing = l.Bearing,
                    Altitude = l.Altitude,
                    Accuracy = l.Accuracy,
                    Speed = l.Speed,
                    UserAccGuid = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Guid,
                    DateM = DateTime.Now,
                    GPSTime = gpsBaseColumns.AddMilliseconds(l.Time),
                    Activity = activity,
                    Time = l.Time
                };
                line = 5;
                // Shifts that UTC time to local time by adding the local UTC offset in minutes.
                // For example, at UTC+3:30 it adds 210 minutes, so 10:00 UTC becomes 13:30.
                gps.GPSTime = gps.GPSTime.AddMinutes(DateTime.Now.Subtract(DateTime.Now.ToUniversalTime()).TotalMinutes);
                line = 6;
                Classes.Misc.Logger.Log($"Gps Point Saved-Latitude:{gps.Latitude}.Longitude:{gps.Longitude}.DateTime:{DateTime.Now}", Color.BlueViolet);
                line = 7;
                // The cache is checked again because it may have been disposed during the steps
                // above.
                if (ClsCache.StaticCache != null && !ClsCache.StaticCache.IsDisposed)
                {
                    line = 8;
                    ret.AddReturnedValue(await gps.SaveAsync(true, token: ClsCache.StaticCache.Buffer?.CancellationToken ?? CancellationToken.None));
                }
                else
                {
                    ret.AddError("Cache is null or Disposed!");
                }

                line = 9;
            }
            catch (Exception ex)
            {
                // The exception is put into the result so the caller sees the failure, and the
                // same exception is logged with the step it reached.
                ret.AddReturnedValue(ex);
                ex.StartLog($"Line:{line}");
            }

            return ret;
        }

        /// <summary>
        /// Accepts values from 0 up to the largest defined EnGpsActivity value. For example, if the
        /// largest value is 5, an input of 3 becomes (EnGpsActivity)3, while 7 or -1 become 0.
        /// </summary>
        private static EnGpsActivity GetActivity(int activity)
        {
            using var monitor = new PerfMonitor();
            try
            {
                if (activity >= 0 && activity <=
                    ((EnGpsActivity[]) System.Enum.GetValues(typeof(EnGpsActivity))).Max(w => (int)w))
                    return (EnGpsActivity)(short) activity;
                
                return 0;
            }
            catch (Exception e)
            {
                e.StartLog();
                return 0;
            }
        }
    }

}
