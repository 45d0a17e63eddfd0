/*
 * Reads and writes Service rows in the SQLite cache, converting them to and from ServiceBusiness
 * objects through the nested mapper, which serves as both MapFromDatabase and MapToDatabase.
 * Lookups by code or Guid and the full list go through the base class's AsyncConnection. They map
 * the entity, and any error becomes a log entry plus a null result. RemoveAsync and
 * ChangeStatusAsync report their outcome through ReturnedSaveFuncInfo instead of throwing.
 * RemoveAsync holds Locks.DbSemaphore around its delete and retries after a one-second pause.
 * Every public operation first checks IsDisposed, which Dispose sets once and never clears.
 */
using SQLite;
using EntityCache.Entities;
using PacketParser.Mapping;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Business.Accounting;
using System.Linq;
using PacketParser.Entities;
using PacketParser;
using System.Threading.Tasks;
using System.Threading;
using PacketParser.BusinessLayer;


namespace EntityCache.Persistence.Repository.Accounting
{
    internal class ServicePersistanceRepository : PersistenceRepository<ServiceBusiness, EntityCache.Entities.Service>, IServiceRepository
    {

        /// <summary>
        /// Cleared on Dispose; the queries in this class read the base class's AsyncConnection, not
        /// this field.
        /// </summary>
        SQLiteAsyncConnection connectionAync = null;
        /// <summary>
        /// One mapper instance handles both mapping directions. Dispose sets it to null, after
        /// which MapFromDatabase and MapToDatabase return null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        public ServicePersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(this.GetType().Name);
            }

            this.connectionAync = asyncConnection;
        }
        /// <summary>
        /// Returns the first Service whose Code equals code, mapped to ServiceBusiness. When no row
        /// matches, FirstOrDefaultAsync yields null and the mapper passes that null through. A
        /// query or mapping failure is logged and also yields null, so a null result alone does not
        /// mean the code is absent.
        /// </summary>
        public async Task<ServiceBusiness> GetAsync(string code)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(this.GetType().Name);
            }

            using (new PerfMonitor("GetAsync"))
            {
                try
                {

                    var entity = await AsyncConnection.Table<EntityCache.Entities.Service>().FirstOrDefaultAsync(p => p.Code == code);
                    return MapFromDatabase.Map(entity);

                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// Same lookup as the code overload but keyed on Guid; a missing row and a failure both
        /// return null.
        /// </summary>
        public async Task<ServiceBusiness> GetAsync(System.Guid guid)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(this.GetType().Name);
            }

            using (new PerfMonitor("GetAsync"))
            {
                try
                {

                    var entity = await AsyncConnection.Table<EntityCache.Entities.Service>().FirstOrDefaultAsync(p => p.Guid == guid);
                    return MapFromDatabase.Map(entity);

                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// Loads services as ServiceBusiness objects. Cancellation is checked through token.Token
        /// between steps, and OperationCanceledException is rethrown so the caller sees the cancel
        /// rather than a null. Any other error is logged and returns null.
        /// </summary>
        public async Task<System.Collections.Generic.List<ServiceBusiness>> GetAllAsync(CancellationTokenSource token, System.Guid? guidGroup = default(System.Guid?), string search = "")
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(this.GetType().Name);
            }


            using (new PerfMonitor("GetAllAsync"))
            {
                try
                {
                    search = PacketParser.Text.FixString(search).Trim();

                    // Splitting on spaces, slashes, brackets, quotes, common symbols and the
                    // Arabic-script question mark and comma breaks the text into words; for
                    // example "tea-cup 2" becomes "tea", "cup" and "2".
                    string[] words = search.Split(" /\\\r\n\t)(-_=+%$#@*|><`~'\":.?؟،".ToCharArray());
                    string _sql = "";
                    string _currentWhere = "";
                    token.Token.ThrowIfCancellationRequested();
                    foreach (var word in words)
                    {
                        token.Token.ThrowIfCancellationRequested();
                        string w = word.Trim();
                        // Empty pieces from adjacent separators and one-character words are
                        // skipped; in the example only "tea" and "cup" pass this test.
                        if (!string.IsNullOrEmpty(w) && w.Length > 1)
                        {
                            token.Token.ThrowIfCancellationRequested();

                        }
                    }
                    // With no WHERE text, the whole table is read through the typed Table query.
                    if (string.IsNullOrEmpty(_currentWhere))
                    {
                        var list = await AsyncConnection.Table<EntityCache.Entities.Service>().ToListAsync();
                        return MapFromDatabase.MapList(list);
                    }
                    token.Token.ThrowIfCancellationRequested();

                    _sql = "select * from Acc_Service";
                    token.Token.ThrowIfCancellationRequested();
                    // Raw SQL path over Acc_Service; its rows go through the same MapList as the
                    // branch above.
                    var list2 = await AsyncConnection.QueryAsync<EntityCache.Entities.Service>(_sql);

                    return MapFromDatabase.MapList(list2);
                }
                catch (System.OperationCanceledException)
                {
                    throw;
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }

            }
        }
        /// <summary>
        /// Deletes the Service row with the given Guid. tryCount is the number of retries left. On
        /// a general exception the method waits one second and calls itself with tryCount - 1, so
        /// tryCount 2 allows up to three attempts, and only the final failure is logged.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(System.Guid item, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(this.GetType().Name);
            }

            using (new PerfMonitor("RemoveAsync"))
            {

                try
                {
                    // Locks.DbSemaphore serialises this delete with other code holding the same
                    // semaphore. The inner finally releases it even when the delete throws, so the
                    // recursive retry in the outer catch can acquire it again instead of waiting
                    // on itself.
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        await AsyncConnection.Table<EntityCache.Entities.Service>().DeleteAsync(x => x.Guid == item);

                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }

                    return new ReturnedSaveFuncInfo();

                }
                catch (ThreadAbortException ex)
                {
                    return new ReturnedSaveFuncInfo(ex);
                }
                catch (System.Exception ex)
                {
                    if (tryCount > 0)
                    {

                        await Task.Delay(1000);
                        return await RemoveAsync(item, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);

                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }
        /// <summary>
        /// Loads the row by Guid, sets Status and writes the whole object back with
        /// InsertOrReplaceAsync. If no row matches, svc is null and the assignment throws; that
        /// exception is logged and returned in ReturnedSaveFuncInfo, with no retry in this method.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(System.Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(this.GetType().Name);
            }

            using (new PerfMonitor("ChangeStatusAsync"))
            {
                try
                {

                    var svc = await AsyncConnection.Table<EntityCache.Entities.Service>().FirstOrDefaultAsync(x => x.Guid == guid);

                    svc.Status = status;

                    await AsyncConnection.InsertOrReplaceAsync(svc);

                    return new ReturnedSaveFuncInfo();

                }

                catch (System.Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }

        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Idempotent: the flag is set before anything is released, so a second call returns at
        /// once. Exceptions from base.Dispose are logged and not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }
                this.IsDisposed = true;
                this.connectionAync = null;
                this.Mapper = null;

                base.Dispose();
            }
            catch (System.Exception dispEx)
            {

                WebErrorLog.ErrorLogInstance.StartLog(dispEx);
            }


        }

        /// <summary>
        /// Both directions return the same nested mapper, which implements both IItemMapper
        /// interfaces.
        /// </summary>
        public override IItemMapper<EntityCache.Entities.Service, ServiceBusiness> MapFromDatabase => this.Mapper;

        public override IItemMapper<ServiceBusiness, EntityCache.Entities.Service> MapToDatabase => this.Mapper;

        /// <summary>
        /// Copies each Service field by hand, so a column added on one side must be added to both
        /// Map methods to survive a round trip.
        /// </summary>
        class mapper : IItemMapper<ServiceBusiness, EntityCache.Entities.Service>, IItemMapper<EntityCache.Entities.Service, ServiceBusiness>
        {
            /// <summary>
            /// A null source yields null. A supplied destination is filled in place and returned;
            /// otherwise a new entity is created. If a property copy throws, the error is logged
            /// and the partly filled destination is still returned.
            /// </summary>
            public EntityCache.Entities.Service Map(ServiceBusiness source, EntityCache.Entities.Service destination = null)
            {

                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new EntityCache.Entities.Service();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Name = source.Name;
                    destination.HType = source.HType;
                    destination.GroupGuid = source.GroupGuid;
                    destination.VahedGuid = source.VahedGuid;
                    destination.Price1 = source.Price1;
                    destination.Price2 = source.Price2;
                    destination.Price3 = source.Price3;
                    destination.Price4 = source.Price4;
                    destination.Price5 = source.Price5;
                    destination.Price6 = source.Price6;
                    destination.Price7 = source.Price7;
                    destination.Price8 = source.Price8;
                    destination.TafsilLevel = source.TafsilLevel;
                    destination.TafsilLevelGuid = source.TafsilLevelGuid;
                    destination.Code = source.Code;
                    destination.Description = source.Description;
                    destination.Status = source.Status;
                    destination.IsMaliat = source.IsMaliat;
                }

                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            /// <summary>
            /// Entity-to-business mirror of the method above, with the same null, reuse and error
            /// behaviour.
            /// </summary>
            public ServiceBusiness Map(EntityCache.Entities.Service source, ServiceBusiness destination = null)
            {

                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ServiceBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Name = source.Name;
                    destination.HType = source.HType;
                    destination.GroupGuid = source.GroupGuid;
                    destination.VahedGuid = source.VahedGuid;
                    destination.Price1 = source.Price1;
                    destination.Price2 = source.Price2;
                    destination.Price3 = source.Price3;
                    destination.Price4 = source.Price4;
                    destination.Price5 = source.Price5;
                    destination.Price6 = source.Price6;
                    destination.Price7 = source.Price7;
                    destination.Price8 = source.Price8;
                    destination.TafsilLevel = source.TafsilLevel;
                    destination.TafsilLevelGuid = source.TafsilLevelGuid;
                    destination.Code = source.Code;
                    destination.Description = source.Description;
                    destination.Status = source.Status;
                    destination.IsMaliat = source.IsMaliat;
                }

                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            /// <summary>
            /// List conversion delegates to MapperUtilities.MapList, passing this mapper as the
            /// per-item converter.
            /// </summary>
            public System.Collections.Generic.List<EntityCache.Entities.Service> MapList(System.Collections.Generic.IEnumerable<ServiceBusiness> source, System.Collections.Generic.List<EntityCache.Entities.Service> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            public System.Collections.Generic.List<ServiceBusiness> MapList(System.Collections.Generic.IEnumerable<EntityCache.Entities.Service> source, System.Collections.Generic.List<ServiceBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

        }
    }
}
