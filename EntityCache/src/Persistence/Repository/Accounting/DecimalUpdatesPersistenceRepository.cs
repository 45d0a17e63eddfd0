/*
 * Stores price updates for decimal records and links each one to its parent through DecimalGuid. A
 * nested mapper copies five fields between DecimalUpdatesBusiness and the stored DecimalUpdates
 * row. The same mapper serves as both the read mapper and the write mapper of the
 * PersistenceRepository base. GetAllByDecimalGuidAsync builds on the base GetAllAsync by loading
 * every update and filtering in memory. Dispose marks the repository disposed and drops the mapper
 * before disposing the base.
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
using System.Linq;
using System.Collections.Generic;

namespace EntityCache.Persistence.Repository.Accounting
{
    public class DecimalUpdatesPersistenceRepository : PersistenceRepository<DecimalUpdatesBusiness, DecimalUpdates>, IDecimalUpdatesRepository
    {
       
        public DecimalUpdatesPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {

        }
        /// <summary>
        /// One stateless instance handles both directions; it becomes null after Dispose, so later
        /// reads through MapFromDatabase or MapToDatabase get null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                // Because the flag is set before base.Dispose, repeated calls return here and the
                // base is disposed at most once from this method.
                if (IsDisposed)
                    return;
                IsDisposed = true;

                Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex,
                     "",
                     "Dispose",
                     @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Persistence\Repository\Accounting\DecimalUpdatesPersistenceRepository.cs",
                     32);
            }
        }
        public override IItemMapper<DecimalUpdates, DecimalUpdatesBusiness> MapFromDatabase
        {
            get
            {
                return Mapper;
            }
        }
        public override IItemMapper<DecimalUpdatesBusiness, DecimalUpdates> MapToDatabase
        {
            get
            {
                return Mapper;
            }
        }

        /// <summary>
        /// Both Map overloads copy Guid, Modified, DecimalGuid, DateM and Price, so a field added
        /// to one side must be added to both overloads to survive a round trip.
        /// </summary>
        class mapper : IItemMapper<DecimalUpdatesBusiness, DecimalUpdates>, IItemMapper<DecimalUpdates, DecimalUpdatesBusiness>
        {
            public DecimalUpdates Map(DecimalUpdatesBusiness source, DecimalUpdates destination = null)
            {
                try
                {
                    // A null source gives null whatever destination was passed in.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new DecimalUpdates();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.DecimalGuid = source.DecimalGuid;
                    destination.DateM = source.DateM;
                    destination.Price = source.Price;
                }
                catch (Exception ex)
                {

                    // The error is logged and the partly filled destination is returned, so
                    // callers get no exception and may get an incomplete object.
                    WebErrorLog.ErrorLogInstance.StartLog(ex,
                     "",
                     "Map",
                     @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Persistence\Repository\Accounting\DecimalUpdatesPersistenceRepository.cs",
                     60);
                }
                return destination;
            }

            public DecimalUpdatesBusiness Map(DecimalUpdates source, DecimalUpdatesBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new DecimalUpdatesBusiness();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.DecimalGuid = source.DecimalGuid;
                    destination.DateM = source.DateM;
                    destination.Price = source.Price;
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex,
                     "",
                     "Map",
                     @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Persistence\Repository\Accounting\DecimalUpdatesPersistenceRepository.cs",
                     83);
                }
                return destination;
            }

            public List<DecimalUpdates> MapList(IEnumerable<DecimalUpdatesBusiness> source, List<DecimalUpdates> destination = null)
            {
                // Passes the sequence, this mapper and the optional target list to the shared
                // MapList extension.
                return source.MapList(this, destination);
            }

            public List<DecimalUpdatesBusiness> MapList(IEnumerable<DecimalUpdates> source, List<DecimalUpdatesBusiness> destination = null)
            {
                return source.MapList(this, destination);
            }
        }

        /// <summary>
        /// Keeps only the updates whose DecimalGuid equals the argument; for example, rows for
        /// parents A, B and A, queried with A, give the two A rows in the order they were loaded.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<DecimalUpdatesBusiness>> GetAllByDecimalGuidAsync(Guid decimalGuid)
        {
            // The null-conditional means a null from GetAllAsync gives null here, while a load
            // with no matching rows gives an empty list.
            return (await GetAllAsync())?.Where(x => x.DecimalGuid == decimalGuid).ToList();
        }
    }
}
