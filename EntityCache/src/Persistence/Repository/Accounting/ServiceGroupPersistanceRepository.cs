/*
 * Stores ServiceGroup rows in SQLite through an async connection, and converts between
 * ServiceGroup and ServiceGroupBusiness with a private nested mapper. Its one query changes the
 * Status of the group with a given Guid and retries itself on failure; the rest is disposal and
 * mapping. Dispose clears both the stored connection and the mapper. Once IsDisposed is set, the
 * status change throws ObjectDisposedException.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting
{
    /// <summary>
    /// Passes the connection and context on to PersistenceRepository, and overrides its Dispose and
    /// the two mapper properties.
    /// </summary>
    internal class ServiceGroupPersistanceRepository : PersistenceRepository<ServiceGroupBusiness, ServiceGroup>, IServiceGroupRepository
    {
        /// <summary>
        /// Set by the constructor and cleared by Dispose; the status change uses the inherited
        /// AsyncConnection instead.
        /// </summary>
        private SQLiteAsyncConnection connectionAync;

        /// <summary>
        /// Dispose sets this to null, after which MapFromDatabase and MapToDatabase return null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public ServiceGroupPersistanceRepository(
          SQLiteAsyncConnection asyncConnection,
          WebContextHolder context)
          : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            connectionAync = asyncConnection;
        }

        /// <summary>
        /// Reads the ServiceGroup with the given Guid, sets Status, and saves the whole row with
        /// InsertOrReplaceAsync; tranName is only forwarded to retries. A Guid with no row makes
        /// the Status assignment throw. That failure goes through the retry path and ends as a
        /// logged failure result.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor(nameof(ChangeStatusAsync)))
            {
                try
                {
                    ServiceGroup model = await AsyncConnection.Table<ServiceGroup>().FirstOrDefaultAsync((x => x.Guid == guid));
                    model.Status = status;
                    await AsyncConnection.InsertOrReplaceAsync(model);
                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception ex)
                {
                    // Each retry waits one second and lowers tryCount by one, so tryCount n gives
                    // at most n+1 attempts. The retry outcome is returned; when no retry is left,
                    // the original exception is both logged and returned.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        short num = (short)(tryCount - 1);
                        tryCount = num;
                        return await ChangeStatusAsync(guid, status, num, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }

        /// <summary>
        /// Checked by ChangeStatusAsync and Dispose, and set only by Dispose.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Sets IsDisposed first so repeated calls return at once. Unlike the Sandogh repository,
        /// it also releases the mapper. Exceptions are logged and swallowed.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                IsDisposed = true;
                connectionAync = null;
                Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override IItemMapper<ServiceGroup, ServiceGroupBusiness> MapFromDatabase
        {
            get
            {
                return (IItemMapper<ServiceGroup, ServiceGroupBusiness>)this.Mapper;
            }
        }

        public override IItemMapper<ServiceGroupBusiness, ServiceGroup> MapToDatabase
        {
            get
            {
                return (IItemMapper<ServiceGroupBusiness, Entities.Accounting.ServiceGroup>)this.Mapper;
            }
        }

        /// <summary>
        /// Copies five fields in both directions: Guid, Modified, Description, Name and Status. A
        /// field added to either type has to be added to both Map methods.
        /// </summary>
        private class mapper : IItemMapper<ServiceGroupBusiness, ServiceGroup>, IItemMapper<ServiceGroup, ServiceGroupBusiness>
        {
            /// <summary>
            /// A null source gives null regardless of destination. Otherwise it fills the supplied
            /// destination or a new ServiceGroup. An exception during the copy is logged and the
            /// partly filled object is returned.
            /// </summary>
            public ServiceGroup Map(ServiceGroupBusiness source, ServiceGroup destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ServiceGroup();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Description = source.Description;
                    destination.Name = source.Name;
                    destination.Status = source.Status;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            /// <summary>
            /// Applies the same rules in the other direction, creating a ServiceGroupBusiness when
            /// none is passed.
            /// </summary>
            public ServiceGroupBusiness Map(ServiceGroup source, ServiceGroupBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ServiceGroupBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Description = source.Description;
                    destination.Name = source.Name;
                    destination.Status = source.Status;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            /// <summary>
            /// Both list overloads pass this mapper and any destination list to
            /// MapperUtilities.MapList for the per-item conversion.
            /// </summary>
            public System.Collections.Generic.List<ServiceGroup> MapList(
              System.Collections.Generic.IEnumerable<ServiceGroupBusiness> source,
              System.Collections.Generic.List<ServiceGroup> destination = null)
            {
                return MapperUtilities.MapList<ServiceGroupBusiness, ServiceGroup>(source, this, destination);
            }

            public System.Collections.Generic.List<ServiceGroupBusiness> MapList(
              System.Collections.Generic.IEnumerable<ServiceGroup> source,
              System.Collections.Generic.List<ServiceGroupBusiness> destination = null)
            {
                return MapperUtilities.MapList<ServiceGroup, ServiceGroupBusiness>(source, this, destination);
            }
        }
    }
}
