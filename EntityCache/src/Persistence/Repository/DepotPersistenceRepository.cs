/*
 * Stores depots in SQLite through the shared persistence base class and adds two direct queries: a
 * status change that rewrites the matching row with retries, and a lookup by name. Both check
 * IsDisposed first and throw ObjectDisposedException outside their try blocks, so that error
 * reaches the caller instead of being logged. Rows become DepotBusiness objects through the nested
 * mapper, which the two mapping properties expose and Dispose clears.
 */
using SQLite;
using System;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using EntityCache.Business;
using Newtonsoft.Json;
using System.Xml.Serialization;
using PacketParser;

namespace EntityCache.Persistence.Repository
{
    internal class DepotPersistenceRepository : PersistenceRepository<DepotBusiness, Depot>, IDepotRepository
    {
        private mapper Mapper { get; set; } = new mapper();

        /// <summary>
        /// Each failure, whatever its cause, waits one second and calls itself with tryCount
        /// reduced by one, so tryCount 2 gives at most three attempts and about two seconds of
        /// waiting. Only the last failure is logged and returned as a ReturnedSaveFuncInfo carrying
        /// the exception; a success returns one built with no arguments.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(ChangeStatusAsync)))
            {
                try
                {
                    // The row is read and then written back whole with InsertOrReplaceAsync, so
                    // every other column is rewritten with the values just read.
                    Depot dep = await AsyncConnection.Table<Depot>().FirstOrDefaultAsync(x => x.Guid == guid);
                    dep.Status = status;
                    await AsyncConnection.InsertOrReplaceAsync(dep);
                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception ex)
                {
                    if (tryCount > 0)
                    {
                        // The retry runs inside this call's using block, so each attempt's monitor
                        // is disposed before the one around it.
                        await Task.Delay(1000);
                        // The retry's own result is returned, so a retry that succeeds is
                        // reported as a success.
                        return await ChangeStatusAsync(guid, status, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }

        public async Task<DepotBusiness> GetByNameAsync(string name)
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(GetByNameAsync)))
            {
                try
                {

                    // sqlite-net turns the lambda into a SQL comparison, so the name must match as
                    // stored, and with duplicate names whichever row the query returns first is
                    // used.
                    var e = await AsyncConnection.Table<Depot>().FirstOrDefaultAsync(x => x.Name == name);

                    // No matching row gives a null entity, which the mapper turns into a null
                    // result.
                    return MapFromDatabase.Map(e, null);
                }
                catch (System.Threading.ThreadAbortException)
                {
                    return null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        public DepotPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
            : base(asyncConnection, context)
        {
        }

        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                // IsDisposed is set before base.Dispose, so a repeat call exits here; exceptions
                // are logged, not thrown, and from then on the two query methods throw
                // ObjectDisposedException.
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

        public override IItemMapper<Depot, DepotBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }

        public override IItemMapper<DepotBusiness, Depot> MapToDatabase
        {
            get { return Mapper; }
        }

        private class mapper : IItemMapper<DepotBusiness, Depot>, IItemMapper<Depot, DepotBusiness>
        {
            public Depot Map(DepotBusiness source, Depot destination = null)
            {
                try
                {
                    // A null source returns null and ignores any supplied destination; a supplied
                    // destination is filled in place, and if copying throws, the partly filled
                    // object is returned after logging.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new Depot();
                    destination.Description = source.Description;
                    destination.Manfi = source.Manfi;
                    destination.Name = source.Name;
                    destination.Status = source.Status;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public DepotBusiness Map(Depot source, DepotBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new DepotBusiness();
                    destination.Description = source.Description;
                    destination.Manfi = source.Manfi;
                    destination.Name = source.Name;
                    destination.Status = source.Status;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public List<Depot> MapList(IEnumerable<DepotBusiness> source, List<Depot> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<DepotBusiness> MapList(IEnumerable<Depot> source, List<DepotBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
