/*
 * Stores GPS points in a local SQLite table and converts them between the Gps row type and the
 * GPSBusiness type. The nested mapper copies fields in both directions and is exposed through
 * MapFromDatabase and MapToDatabase, which the read method uses to turn rows into business
 * objects. Once Dispose has set IsDisposed, each public method throws ObjectDisposedException, so
 * an instance must not be used after disposal. Read failures are logged and yield null. Delete
 * failures are retried after a one-second pause, then logged and reported in the returned result.
 */
using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository
{
    internal class GpsPersistenceRepository : PersistenceSyncRepository<GPSBusiness, Gps>, IGpsRepository,IDisposable
    {
        /// <summary>
        /// This file's path, for the performance monitor and the error log.
        /// </summary>
        private static readonly string SrcFileName = PerfMonitor.GetCallerFile();

        /// <summary>
        /// The connection passed to the constructor, used directly by the read and delete methods
        /// below.
        /// </summary>
        SQLiteAsyncConnection AsyncConnection;
        /// <summary>
        /// One mapper instance serves both directions, and Dispose does not clear it, so the
        /// mapping properties keep returning it after disposal.
        /// </summary>
        mapper Mapper { get; set; } = new mapper();
        public GpsPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            AsyncConnection = asyncConnection;
        }
        public async Task<List<GPSBusiness>> GetAllNotSentAsync(int count)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var m = new PerfMonitor(nameof(GetAllNotSentAsync), sourceFilePath: SrcFileName))
                try
                {
                    // Ordering by GPSTime before Take puts the oldest points first: count 5 with
                    // 20 rows stored returns the five earliest, and count 50 returns all 20 in
                    // time order.
                    var ret = await AsyncConnection.Table<Gps>().OrderBy(o => o.GPSTime).Take(count)?.ToListAsync();
                    return MapFromDatabase.MapList(ret);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e,
                      memberName: nameof(GetAllNotSentAsync), sourceFilePath: SrcFileName);
                    // Null, not an empty list, signals failure, so callers must check for null
                    // before using the result.
                    return null;
                }
        }
        /// <summary>
        /// Issues one delete per Guid in res, removing the rows whose Guid matches. On any
        /// exception the whole list is retried from the start after a one-second pause, with
        /// MaxTryCount lowered by one. With MaxTryCount 2 there are at most three passes and two
        /// seconds of waiting before the method gives up.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAllAsync(IEnumerable<Guid> res, short MaxTryCount,
        string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            using (var m = new PerfMonitor(nameof(RemoveAllAsync), sourceFilePath: SrcFileName))
                try
                {
                    foreach (var guid in res)
                        await AsyncConnection.Table<Gps>().DeleteAsync(d => d.Guid == guid);
                }
                catch (Exception e)
                {
                    // A MaxTryCount of zero or less means no retry, and the error goes straight
                    // into the result and the log.
                    if (MaxTryCount > 0)
                    {
                        await Task.Delay(1000);
                        var tc = (short)(MaxTryCount - 1);
                        // The recursive call's result is returned as is, so only the last
                        // attempt's outcome reaches the caller. Each retry opens its own
                        // performance monitor inside the enclosing one.
                        return await RemoveAllAsync(res, tc, tranName);
                    }
                    else
                    {
                        // The exception is recorded on ret, so the caller sees the failure without
                        // an exception propagating.
                        ret.AddReturnedValue(e);
                        WebErrorLog.ErrorLogInstance.StartLog(e,
                          memberName: nameof(RemoveAllAsync), sourceFilePath: SrcFileName);
                    }
                }
            // On success ret is returned as constructed, with nothing added to it.
            return ret;
        }

        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                // The flag is set before base.Dispose, so a second call returns early even if the
                // base disposal throws.
                IsDisposed = true;
                base.Dispose();
            }
            catch (Exception e)
            {
                // Disposal errors are logged and swallowed, so Dispose does not throw to its
                // caller.
                WebErrorLog.ErrorLogInstance.StartLog(e,
                  memberName: nameof(Dispose), sourceFilePath: SrcFileName);
            }
        }

        /// <summary>
        /// Both properties return the same nested mapper, which implements each direction.
        /// </summary>
        public override IItemMapper<Gps, GPSBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<GPSBusiness, Gps> MapToDatabase => Mapper;

        /// <summary>
        /// Copies each listed property one by one in both directions. A property added to Gps or
        /// GPSBusiness must be added to both Map methods, or its value is lost on the way into or
        /// out of the table.
        /// </summary>
        class mapper : IItemMapper<GPSBusiness, Gps>, IItemMapper<Gps, GPSBusiness>
        {
            public Gps Map(GPSBusiness source, Gps destination = null)
            {
                try
                {
                    // A null source yields null even when a destination was supplied, and that
                    // destination is left untouched.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    // A supplied destination is filled in place and returned; without one, a new
                    // row object is created.
                    destination = destination ?? new Gps();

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
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                }
                catch (Exception e)
                {
                    // A failure midway is logged, and the partly filled destination is still
                    // returned.
                    WebErrorLog.ErrorLogInstance.StartLog(e,
                      memberName: nameof(Map), sourceFilePath: SrcFileName);
                }
                return destination;
            }

            /// <summary>
            /// Mirrors the method above for rows read from SQLite, with the same null handling,
            /// destination reuse and error handling.
            /// </summary>
            public GPSBusiness Map(Gps source, GPSBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new GPSBusiness();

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
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e,
                      memberName: nameof(Map), sourceFilePath: SrcFileName);
                }
                return destination;
            }

            public List<Gps> MapList(IEnumerable<GPSBusiness> source, List<Gps> destination = null)
            {
                // List mapping is delegated to MapperUtilities, with this instance passed as the
                // item mapper.
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<GPSBusiness> MapList(IEnumerable<Gps> source, List<GPSBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
