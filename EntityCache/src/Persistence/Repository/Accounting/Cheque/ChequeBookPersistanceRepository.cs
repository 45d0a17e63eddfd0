/*
 * Reads and writes cheque book leaves in a SQLite table and converts them to and from business
 * objects through a private two-way mapper, which the base repository reaches through
 * MapFromDatabase and MapToDatabase. The queries filter by bank or by serial number, and
 * NextSerialAsync works out the next serial from the highest stored one. The bulk delete and the
 * range insert hold the shared Locks.DbSemaphore while they run. Every method logs its exceptions
 * to WebErrorLog. On failure the queries return null and the writes return the exception inside a
 * ReturnedSaveFuncInfo.
 */
using EntityCache.Business.Accounting.Cheque;
using EntityCache.Core.Repository.Accounting.Cheque;
using EntityCache.Entities.Accounting.Cheque;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting.Cheque
{
    public class ChequeBookPersistanceRepository : PersistenceRepository<ChequeBookBusiness, ChequeBook>,
        IChequeBookRepository
    {
        #region Members
        /// <summary>
        /// Holds the same connection that is passed to the base; only NextSerialAsync uses it,
        /// while the other methods use AsyncConnection.
        /// </summary>
        private SQLiteAsyncConnection connectionAync;
        /// <summary>
        /// One mapper instance serves both directions. Dispose sets it to null, and from then on
        /// MapFromDatabase and MapToDatabase return null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        #endregion
        #region Constructor
        public ChequeBookPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
            : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            connectionAync = asyncConnection;
        }
        #endregion
        #region Methods
        public async Task<List<ChequeBookBusiness>> GetAllAsync(Guid? bankGuid = null)
        {
            using (PerfMonitor monitor = new PerfMonitor("GetAllAsync"))
            {
                try
                {
                    // A null or empty bankGuid turns the filter off, so GetAllAsync() returns
                    // every cheque book of every bank, while GetAllAsync(g) returns only the rows
                    // whose BankGuid equals g.
                    var enity = await AsyncConnection.Table<ChequeBook>().Where(x => bankGuid == null || bankGuid == Guid.Empty || x.BankGuid == bankGuid).ToListAsync();

                    return MapFromDatabase.MapList(enity);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Callers must treat null as a failure; an empty list only means that no rows
                    // matched.
                    return null;
                }
            }
        }
        public async Task<ChequeBookBusiness> GetAsync(string serialNumber, Guid bankGuid)
        {
            using (PerfMonitor monitor = new PerfMonitor("GetAsync"))
            {
                try
                {
                    // FirstOrDefaultAsync returns null when no leaf matches, and the mapper maps a
                    // null source to null, so a missing leaf gives null, just as a failure does.
                    var entity = await AsyncConnection.Table<ChequeBook>().FirstOrDefaultAsync(p => p.SerialNumber == serialNumber && p.BankGuid == bankGuid);
                    return MapFromDatabase.Map(entity);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        public async Task<string> NextSerialAsync(Guid BankGuid)
        {
            using (PerfMonitor monitor = new PerfMonitor("NextSerialAsync"))
            {
                try
                {
                    // Takes the row that sorts last by SerialNumber among this bank's rows; if the
                    // bank has no rows, str is null.
                    var str = (await connectionAync.Table<ChequeBook>().Where(p => p.BankGuid == BankGuid).OrderByDescending(p => p.SerialNumber)?.FirstOrDefaultAsync())?.SerialNumber;
                    // A missing serial is replaced before parsing; the parsed value plus one is
                    // returned as text, so if ParseToLong yields 120 the result is "121".
                    long l = (str ?? "").ParseToLong();
                    return (l + 1).ToString();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        #endregion
        #region Dispose
        /// <summary>Returns whether the current object has been disposed of or not.</summary>
        public bool IsDisposed { get; private set; } = false;

        /// <summary>
        /// Disposes unmanaged and managed resources of the current object.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                // A second call returns here, so base.Dispose runs only once.
                if (IsDisposed)
                {
                    return;
                }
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
        #region IRepository<ChequeBookBusiness>
        public override IItemMapper<ChequeBook, ChequeBookBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<ChequeBookBusiness, ChequeBook> MapToDatabase => Mapper;
        /// <summary>
        /// Copies the same five fields in each direction: Guid, Modified, SerialNumber, BankGuid
        /// and IsSaderShode.
        /// </summary>
        private class mapper : IItemMapper<ChequeBookBusiness, ChequeBook>, IItemMapper<ChequeBook, ChequeBookBusiness>
        {
            public ChequeBook Map(ChequeBookBusiness source, ChequeBook destination = null)
            {
                try
                {
                    // A null source gives null even when a destination was passed in; that
                    // destination is left unchanged.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    // A supplied destination is filled in place and returned; otherwise a new
                    // entity is created.
                    destination = destination ?? new ChequeBook();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;

                    destination.SerialNumber = source.SerialNumber;
                    destination.BankGuid = source.BankGuid;
                    destination.IsSaderShode = source.IsSaderShode;
                }
                catch (Exception ex)
                {

                    // The exception is swallowed, and the destination is returned with whatever
                    // fields were copied before the error.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            /// <summary>
            /// The reverse conversion, filling the business object from the stored row with the
            /// same five fields.
            /// </summary>
            public ChequeBookBusiness Map(ChequeBook source, ChequeBookBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new ChequeBookBusiness();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;

                    destination.SerialNumber = source.SerialNumber;
                    destination.BankGuid = source.BankGuid;
                    destination.IsSaderShode = source.IsSaderShode;
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            public List<ChequeBook> MapList(IEnumerable<ChequeBookBusiness> source, List<ChequeBook> destination = null)
            {
                // Calls the MapList extension with this mapper, which converts each item of source
                // with the matching Map overload.
                return source.MapList(this, destination);
            }
            public List<ChequeBookBusiness> MapList(IEnumerable<ChequeBook> source, List<ChequeBookBusiness> destination = null)
            {
                return source.MapList(this, destination);
            }
        }
        #endregion

        /// <summary>
        /// A null bankGuid deletes every row in the table. Unlike GetAllAsync, Guid.Empty is not
        /// read as "all banks" here: it deletes only the rows whose BankGuid is Guid.Empty.
        /// </summary>
        public async System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> RemoveAllAsync(Guid? bankGuid, short tryCount, string tranName)
        {
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                // WaitAsync sits outside the inner try, so Release runs only after the semaphore
                // was acquired, and a failed delete still releases it.
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    await AsyncConnection.Table<ChequeBook>().DeleteAsync(x => bankGuid == null || x.BankGuid == bankGuid);
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                // The exception is stored in ret; on success ret is returned with nothing added.
                ret.AddReturnedValue(e);
            }
            return ret;
        }

        public async System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SaveRangeAsync(long from, long to, Guid bankGuid, bool isSaderShode, short tryCount, string tranName)
        {
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    // One leaf per serial number from "from" to "to", both included.
                    for (var n = from; n <= to; n++)
                        await AsyncConnection.InsertOrReplaceAsync(new ChequeBook { Guid = Guid.NewGuid(), Modified = DateTime.Now, SerialNumber = n.ToString(), BankGuid = bankGuid, IsSaderShode = isSaderShode });
                }
                finally
                {
                    // Released in finally so that a failed insert does not leave other semaphore
                    // users waiting.
                    Locks.DbSemaphore.Release();
                }
            }
            catch (Exception e)
            {
                // Same reporting as RemoveAllAsync: the error is logged and also returned in ret.
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            return ret;
        }
    }
}
