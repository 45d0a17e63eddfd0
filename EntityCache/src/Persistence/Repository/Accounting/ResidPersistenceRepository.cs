/*
 * Maps Resid rows to ResidBusiness objects and back, and adds two queries on the ID2 number on top
 * of the PersistenceRepository base. GetResidsById2Async filters rows by ID2 through the
 * connection kept in a private field and maps the result through the nested mapper.
 * GetNextId2Async reads every row through the base AsyncConnection and returns one more than the
 * highest ID2. The mapper copies the same twenty-one fields in each direction. Query, mapping and
 * disposal errors are logged, and the queries then return null or 0 instead of throwing.
 */
using EntityCache.Core.Repository;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using PacketParser.Mapping;
using PacketParser.Entities;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting
{
    public class ResidPersistenceRepository : PersistenceRepository<ResidBusiness, Resid>, IResidRepository
    {      
        public ResidPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);


            // Kept so the ID2 query can build its own table query on the connection passed in.
            this.asyncConnection = asyncConnection;
        }
        private SQLiteAsyncConnection asyncConnection;

        private mapper Mapper { get; set; } = new mapper();
        /// <summary>
        /// Returns the rows whose ID2 equals the argument as business objects, or null when the
        /// query or the mapping fails.
        /// </summary>
        public async Task<List<ResidBusiness>> GetResidsById2Async(long Id2)
        {
            // This check sits outside the try, so use after disposal throws to the caller instead
            // of being logged.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            var monitor = new PacketParser.Entities.PerfMonitor("GetResidsById2Async", @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Persistence\Repository\Accounting\ResidPersistenceRepository.cs");
            try
            {
                // The ID2 filter is part of the sqlite-net table query, so matching is done in the
                // database rather than after loading every row.
                var DBList = await asyncConnection
                .Table<Resid>().Where(p => p.ID2 == Id2)
                .ToListAsync();
                if (DBList == null)
                    return null;


                return MapFromDatabase.MapList(DBList);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex,
                 "",
                 "GetResidsById2Async",
                 @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Persistence\Repository\Accounting\ResidPersistenceRepository.cs",
                 35);
                // Null signals failure, so callers must tell it apart from a result with no rows.
                return null;
            }
            finally
            {
                // Disposed in finally, so the monitor is closed on success, on the null return and
                // after a logged error.
                monitor.Dispose();
            }

        }
        /// <summary>
        /// Gives the next ID2 as one more than the highest stored value; for example, stored ID2
        /// values 3, 9 and 5 give 10.
        /// </summary>
        public async Task<long> GetNextId2Async()
        {
            try
            {
                // This throw is inside the try, so after disposal it is logged and the method
                // returns 0.
                if (IsDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                // Reads every Resid row through the base AsyncConnection, not through the private
                // field used by GetResidsById2Async.
                var allResidInfo = await AsyncConnection?.Table<Resid>().ToListAsync();
                // Casting to long? makes Max return null on an empty table instead of throwing,
                // which leads to the result 1.
                long? maxId = allResidInfo?.Max(m => (long?)m.ID2);
                // A maximum of zero or below also gives 1, so a successful call returns at least
                // 1.
                if (maxId != null && maxId > 0)
                    return maxId.Value + 1;
                return 1;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex,
                     "",
                     "GetNextId2Async",
                     @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Persistence\Repository\Accounting\ResidPersistenceRepository.cs",
                     55);
                // A successful call returns at least 1, so callers can read 0 as failure.
                return 0;


            }
        }
        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // Setting the flag first makes later calls return early and makes
                // GetResidsById2Async and GetNextId2Async refuse work.
                IsDisposed = true;

                // After this line, MapFromDatabase returns null, so any mapping attempted after
                // disposal has no mapper.
                Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex,
                     "",
                     "Dispose",
                     @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Persistence\Repository\Accounting\ResidPersistenceRepository.cs",
                     73);

            }
        }
        public override IItemMapper<Resid, ResidBusiness> MapFromDatabase
        {
            get
            {
                return Mapper;
            }
        }
        public override IItemMapper<ResidBusiness, Resid> MapToDatabase
        {
            get
            {
                return Mapper;
            }
        }

        /// <summary>
        /// Both Map overloads copy the same twenty-one fields, including ID2, so an ID2 taken from
        /// GetNextId2Async and set on a business object is stored and read back unchanged.
        /// </summary>
        class mapper : IItemMapper<ResidBusiness, Resid>, IItemMapper<Resid, ResidBusiness>
        {
            public Resid Map(ResidBusiness source, Resid destination = null)
            {
                try
                {
                    // A null source gives null whatever destination was supplied.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // A supplied destination is refreshed in place; otherwise a new Resid is
                    // created.
                    destination = destination ?? new Resid();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.ID2 = source.ID2;
                    destination.DateM = source.DateM;
                    destination.Description = source.Description;
                    destination.Date1 = source.Date1;
                    destination.Date2 = source.Date2;
                    destination.GuidVahed = source.GuidVahed;
                    destination.State = source.State;
                    destination.Price = source.Price;
                    destination.Qt = source.Qt;
                    destination.Beyane = source.Beyane;
                    destination.Mandeh = source.Mandeh;
                    destination.PrdGuid = source.PrdGuid;
                    destination.PrdModel = source.PrdModel;
                    destination.PrdColor = source.PrdColor;
                    destination.PrdSerial = source.PrdSerial;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.HType = source.HType;
                    destination.Problems = source.Problems;
                    destination.Darkhast = source.Darkhast;
                }
                catch (Exception ex)
                {

                    // If a copy throws, the error is logged and the partly filled destination is
                    // still returned.
                    WebErrorLog.ErrorLogInstance.StartLog(ex,
                     "",
                     "Map",
                     @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Persistence\Repository\Accounting\ResidPersistenceRepository.cs",
                     117);
                }
                return destination;
            }

            public ResidBusiness Map(Resid source, ResidBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ResidBusiness();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.ID2 = source.ID2;
                    destination.DateM = source.DateM;
                    destination.Description = source.Description;
                    destination.Date1 = source.Date1;
                    destination.Date2 = source.Date2;
                    destination.GuidVahed = source.GuidVahed;
                    destination.State = source.State;
                    destination.Price = source.Price;
                    destination.Qt = source.Qt;
                    destination.Beyane = source.Beyane;
                    destination.Mandeh = source.Mandeh;
                    destination.PrdGuid = source.PrdGuid;
                    destination.PrdModel = source.PrdModel;
                    destination.PrdColor = source.PrdColor;
                    destination.PrdSerial = source.PrdSerial;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.HType = source.HType;
                    destination.Problems = source.Problems;
                    destination.Darkhast = source.Darkhast;
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex,
                     "",
                     "Map",
                     @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Persistence\Repository\Accounting\ResidPersistenceRepository.cs",
                     156);
                }
                return destination;
            }

            public List<Resid> MapList(IEnumerable<ResidBusiness> source, List<Resid> destination = null)
            {
                // Both list overloads pass this mapper and the optional target list to the shared
                // MapList extension.
                return source.MapList(this, destination);
            }

            public List<ResidBusiness> MapList(IEnumerable<Resid> source, List<ResidBusiness> destination = null)
            {
                return source.MapList(this, destination);
            }
        }
    }
}
