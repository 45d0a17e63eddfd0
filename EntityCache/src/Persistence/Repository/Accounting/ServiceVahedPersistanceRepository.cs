/*
 * Stores ServiceVahed entities in the SQLite cache and maps them to and from ServiceVahedBusiness
 * through a nested mapper used for both MapFromDatabase and MapToDatabase. ChangeStatusAsync loads
 * a row by Guid, sets its Status, writes it back and retries on failure, reporting through
 * ReturnedSaveFuncInfo. Dispose marks the instance disposed, after which ChangeStatusAsync throws
 * ObjectDisposedException.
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
using PacketParser.BusinessLayer;


namespace EntityCache.Persistence.Repository.Accounting
{
    internal class ServiceVahedPersistanceRepository : PersistenceRepository<ServiceVahedBusiness, EntityCache.Entities.Accounting.ServiceVahed>, IServiceVahedRepository
    {

        /// <summary>
        /// Cleared on Dispose; ChangeStatusAsync uses the base class's AsyncConnection instead of
        /// this field.
        /// </summary>
        SQLiteAsyncConnection connectionAync = null;
        /// <summary>
        /// Unlike the connection field, this mapper is not cleared on Dispose, so the mapping
        /// properties still return it afterwards.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        public ServiceVahedPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(this.GetType().Name);
            }

            this.connectionAync = asyncConnection;
        }
        /// <summary>
        /// tryCount is the number of retries left. Every failure is logged before the retry
        /// decision, so tryCount 1 gives up to two attempts and up to two log entries, one second
        /// apart. A Guid with no row leaves ent null, and the Status assignment throws, which takes
        /// the same retry path.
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
                    var ent = await AsyncConnection.Table<EntityCache.Entities.Accounting.ServiceVahed>().FirstOrDefaultAsync(x => x.Guid == guid);
                    ent.Status = status;

                    // InsertOrReplaceAsync writes the whole entity back, not just Status, so every
                    // column is rewritten with the values just read.
                    await AsyncConnection.InsertOrReplaceAsync(ent);

                    return new ReturnedSaveFuncInfo();
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await ChangeStatusAsync(guid, status, --tryCount, tranName);
                    }

                    return new ReturnedSaveFuncInfo(ex);
                }

            }
        }
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Idempotent: the flag is set first, so a repeat call returns at once. Errors from
        /// base.Dispose are logged, not rethrown.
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

                base.Dispose();
            }
            catch (System.Exception dispEx)
            {

                WebErrorLog.ErrorLogInstance.StartLog(dispEx);
            }


        }

        public override IItemMapper<EntityCache.Entities.Accounting.ServiceVahed, ServiceVahedBusiness> MapFromDatabase => this.Mapper;

        public override IItemMapper<ServiceVahedBusiness, EntityCache.Entities.Accounting.ServiceVahed> MapToDatabase => this.Mapper;

        /// <summary>
        /// Hand-written copy of Guid, Modified, Description, Name and Status in both directions; a
        /// new column must be added to both Map methods.
        /// </summary>
        class mapper : IItemMapper<ServiceVahedBusiness, EntityCache.Entities.Accounting.ServiceVahed>, IItemMapper<EntityCache.Entities.Accounting.ServiceVahed, ServiceVahedBusiness>
        {
            /// <summary>
            /// A null source gives null. A given destination is updated in place; otherwise a new
            /// entity is created. A failure mid-copy is logged and the partly filled object is
            /// returned.
            /// </summary>
            public EntityCache.Entities.Accounting.ServiceVahed Map(ServiceVahedBusiness source, EntityCache.Entities.Accounting.ServiceVahed destination = null)
            {

                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new EntityCache.Entities.Accounting.ServiceVahed();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Description = source.Description;
                    destination.Name = source.Name;
                    destination.Status = source.Status;
                }

                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            /// <summary>
            /// Reverse of the method above, with the same null, reuse and error rules.
            /// </summary>
            public ServiceVahedBusiness Map(EntityCache.Entities.Accounting.ServiceVahed source, ServiceVahedBusiness destination = null)
            {

                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ServiceVahedBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Description = source.Description;
                    destination.Name = source.Name;
                    destination.Status = source.Status;
                }

                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            /// <summary>
            /// Lists are converted by MapperUtilities.MapList, with this mapper handling each item.
            /// </summary>
            public System.Collections.Generic.List<EntityCache.Entities.Accounting.ServiceVahed> MapList(System.Collections.Generic.IEnumerable<ServiceVahedBusiness> source, System.Collections.Generic.List<EntityCache.Entities.Accounting.ServiceVahed> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            public System.Collections.Generic.List<ServiceVahedBusiness> MapList(System.Collections.Generic.IEnumerable<EntityCache.Entities.Accounting.ServiceVahed> source, System.Collections.Generic.List<ServiceVahedBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

        }
    }
}
