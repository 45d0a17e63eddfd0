/*
 * Keeps CallingLog rows in SQLite on top of PersistenceSyncRepository and hands them out as
 * CallingLogBusiness objects. It adds three queries. The first returns the latest call for a guid
 * on the current DateSh day. The second returns a batch of rows whose ServerStatus is null or
 * outside three excluded values. The third returns the newest rows by DateM. Results pass through
 * the nested mapper via MapFromDatabase, and that mapper copies the same field set in each
 * direction. The queries log errors and return null, and they also return null instead of an empty
 * list when nothing matches. Dispose clears the mapper.
 */
using EntityCache.Business.Crm;
using EntityCache.Core.Repository.Accounting.Crm;
using EntityCache.Entities.Crm;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Crm
{
    /// <summary>
    /// The sync base class receives both types, and this class adds the queries and the mapper.
    /// </summary>
    internal class CallingLogPersistenceRepository : PersistenceSyncRepository<CallingLogBusiness, CallingLog>, ICallingLogRepository
    {
        #region Properties
        /// <summary>
        /// Shared by MapFromDatabase and MapToDatabase, and set to null by Dispose.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        #endregion
        #region Constructor
        public CallingLogPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
            : base(asyncConnection, context)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Matches coGuid against either CoGuid or ExGuid and keeps rows whose DateSh equals
        /// today's value. Of those it returns the one with the latest DateM. It returns null when
        /// none match, because Map returns null for a null row, and also on error.
        /// </summary>
        public async Task<CallingLogBusiness> GetLast(Guid coGuid)
        {
            try
            {
                if (IsDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                // DateSh is compared with the value Calendar.MiladiToShamsi produces for the
                // current local time, so a row only matches if its DateSh was stored in that same
                // form.
                var today = Calendar.MiladiToShamsi(DateTime.Now);
                // Where and OrderByDescending build the query, and FirstOrDefaultAsync applies the
                // DateSh filter together with them.
                var m = await AsyncConnection.Table<CallingLog>().Where(q => q.CoGuid == coGuid || q.ExGuid == coGuid)
                    ?.OrderByDescending(q => q.DateM)?.FirstOrDefaultAsync(q => q.DateSh == today);
                return MapFromDatabase.Map(m);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns at most count rows whose ServerStatus is null or is none of IsReadyForSend,
        /// Accepted and ReceivedNoAnswerMessage. For example, rows with statuses null, Accepted and
        /// any other value give the first and the third. No ordering is applied, so which rows fill
        /// the count is not fixed, and an empty result gives null instead of an empty list.
        /// </summary>
        public virtual async Task<List<CallingLogBusiness>> GetAllNotSentAsync(int count)
        {
            // This check is outside the try, so a disposed repository throws to the caller instead
            // of returning null.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (var m = new PerfMonitor(nameof(GetAllNotSentAsync)))
            {
                try
                {
                    // Casting to int? expresses the null test in the query, and the int casts
                    // compare the stored status with the enum values by number.
                    var q = await AsyncConnection.Table<CallingLog>().Where(x =>
                    (int?)x.ServerStatus == null ||
                    ((int)x.ServerStatus != (int)ServerStatusForClient.IsReadyForSend && 
                    (int)x.ServerStatus != (int)ServerStatusForClient.Accepted &&
                    (int)x.ServerStatus != (int)ServerStatusForClient.ReceivedNoAnswerMessage)).Take(count).ToListAsync();
                    if (q != null && q.Count > 0)
                        return MapFromDatabase.MapList(q);
                    return null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        #endregion
        #region IDisposible
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// IsDisposed is set first so later calls return at once. After this the mapper is null,
        /// and errors from the base Dispose are only logged.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;
                Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns the count newest rows by DateM, newest first, or null when there are none or on
        /// a logged error. With count 10 and four rows, all four come back.
        /// </summary>
        public async Task<List<CallingLogBusiness>> GetLastRecordsByTime(int count)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            new PerfMonitor(nameof(GetLastRecordsByTime));
            try
            {
                var q = await AsyncConnection.Table<CallingLog>().OrderByDescending(x => x.DateM).Take(count).ToListAsync();
                if (q != null && q.Count > 0)
                    return MapFromDatabase.MapList(q);
                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        #endregion
        #region Mapping
        /// <summary>
        /// Both properties hand out the same mapper object, which implements both IItemMapper
        /// directions.
        /// </summary>
        public override IItemMapper<CallingLog, CallingLogBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<CallingLogBusiness, CallingLog> MapToDatabase => Mapper;
        #endregion
        #region Mapper
        private class mapper : IItemMapper<CallingLogBusiness, CallingLog>, IItemMapper<CallingLog, CallingLogBusiness>
        {
            #region To CallingLog
            /// <summary>
            /// A null source gives null and drops any destination passed in; a passed destination
            /// is overwritten in place, otherwise a new CallingLog is created. Fields are copied
            /// one by one, so a field added to both types must be added here and in the reverse
            /// method.
            /// </summary>
            public CallingLog Map(CallingLogBusiness source, CallingLog destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    if (destination == null)
                        destination = new CallingLog();

                    destination.Guid = source.Guid;
                    destination.TicketGuid = source.TicketGuid;
                    destination.CallerIdNumber = source.CallerIdNumber;
                    destination.Rings = source.Rings;
                    destination.DialedNumber = source.DialedNumber;
                    destination.PickUpDateM = source.PickUpDateM;
                    destination.HangUpDateM = source.HangUpDateM;
                    destination.DateM = source.DateM;
                    destination.CoGuid = source.CoGuid;
                    destination.ExGuid = source.ExGuid;
                    destination.Status = source.Status;
                    destination.IsIncoming = source.IsIncoming;
                    destination.IsCompleteCall = source.IsCompleteCall;
                    destination.Description = source.Description;
                    destination.DateSh = source.DateSh;
                    destination.Modified = source.Modified;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                    destination.Version = source.Version;
                }
                catch (Exception ex)
                {
                    // A failure while copying is logged, and the partly filled destination is
                    // still returned.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            #endregion
            #region To CallingLogBusiness
            /// <summary>
            /// Reverses the method above, copying the same fields into a CallingLogBusiness and
            /// creating one when none is given.
            /// </summary>
            public CallingLogBusiness Map(CallingLog source, CallingLogBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    if (destination == null)
                        destination = new CallingLogBusiness();

                    destination.Guid = source.Guid;
                    destination.TicketGuid = source.TicketGuid;
                    destination.CallerIdNumber = source.CallerIdNumber;
                    destination.Rings = source.Rings;
                    destination.DialedNumber = source.DialedNumber;
                    destination.PickUpDateM = source.PickUpDateM;
                    destination.HangUpDateM = source.HangUpDateM;
                    destination.DateM = source.DateM;
                    destination.CoGuid = source.CoGuid;
                    destination.ExGuid = source.ExGuid;
                    destination.Status = source.Status;
                    destination.IsIncoming = source.IsIncoming;
                    destination.IsCompleteCall = source.IsCompleteCall;
                    destination.Description = source.Description;
                    destination.DateSh = source.DateSh;
                    destination.Modified = source.Modified;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                    destination.Version = source.Version;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            #endregion
            #region MapList
            /// <summary>
            /// The element type of source decides which overload runs. Both pass this mapper and
            /// the optional destination list to MapperUtilities.MapList.
            /// </summary>
            public List<CallingLog> MapList(IEnumerable<CallingLogBusiness> source, List<CallingLog> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            public List<CallingLogBusiness> MapList(IEnumerable<CallingLog> source, List<CallingLogBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            #endregion
        }
        #endregion
    }
}
