/*
 * Stores and reads PrdTechnical rows through the shared SQLite persistence base, converting
 * between the stored PrdTechnical entity and PrdTechnicalBusiness with one private mapper
 * instance. The two GetAllAsync overloads read the whole table, filter it in memory by technical
 * type or by product Guid, and map the matches, returning null when anything fails. SaveAsync
 * removes any stored row with the item's Guid before handing the item to the base save. Dispose
 * marks the repository disposed, after which both GetAllAsync overloads throw
 * ObjectDisposedException.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting
{
    internal class PrdTechnicalPersistanceRepository :
        PersistenceRepository<PrdTechnicalBusiness, PrdTechnical>, IPrdTechnicalRepository
    {
        /// <summary>
        /// One mapper object implements both mapping directions. MapFromDatabase and MapToDatabase
        /// both return it, and Dispose sets it to null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        private SQLiteAsyncConnection? connectionAync;


        public PrdTechnicalPersistanceRepository(SQLiteAsyncConnection asyncConnectio, WebContextHolder context) : base(asyncConnectio, context)
        {
            // IsDisposed starts false, so this guard can only throw if Dispose was already called
            // while the base constructor ran.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            connectionAync = asyncConnectio;
        }
        /// <summary>
        /// Returns the mapped rows whose TechnicalType equals technicalType, or null when the query
        /// or the mapping throws.
        /// </summary>
        public async Task<List<PrdTechnicalBusiness>?> GetAllAsync(short technicalType)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (new PerfMonitor($"PersistenceRepository.GetAllAsync_{typeof(PrdTechnicalBusiness)}",
                 "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\PrdTechnicalPersistanceRepository.cs"))
            {
                try
                {

                    // ToListAsync reads every row of the table, and the filter below runs in
                    // memory, so the cost grows with the size of the whole table rather than with
                    // the number of matches.
                    var asyncGuidData = await AsyncConnection.Table<PrdTechnical>().ToListAsync();

                    // Where is deferred, so the predicate runs when wht is enumerated during
                    // mapping. For example, with stored types 1, 2 and 1 and technicalType 1, two
                    // rows are mapped.
                    var wht = asyncGuidData.Where(q => q.TechnicalType == technicalType);
                    return MapFromDatabase.MapList(wht);
                }
                catch (System.Threading.ThreadAbortException)
                {
                    // A thread abort yields null without logging, so the return value alone does
                    // not distinguish it from a logged failure.
                    return null;
                }
                catch (Exception ex)
                {
                    // Any other exception is logged and turned into null, so callers must treat
                    // null as failure.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GetAllAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\PrdTechnicalPersistanceRepository.cs", 36);
                    return null;
                }
            }
        }
        /// <summary>
        /// Same flow as the overload above, but keeps rows whose ProductGuid equals prdGuid.
        /// Guid.Empty is compared like any other value.
        /// </summary>
        public async Task<List<PrdTechnicalBusiness>?> GetAllAsync(Guid prdGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (new PerfMonitor($"PersistenceRepository.GetAllAsync_{typeof(PrdTechnicalBusiness)}",
                 "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\PrdTechnicalPersistanceRepository.cs"))
            {
                try
                {

                    var asyncGuidData = await AsyncConnection.Table<PrdTechnical>().ToListAsync();
                    var wht = asyncGuidData.Where(q => q.ProductGuid == prdGuid);
                    return MapFromDatabase.MapList(wht);
                }
                catch (System.Threading.ThreadAbortException)
                {
                    return null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GetAllAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\PrdTechnicalPersistanceRepository.cs", 58);
                    return null;
                }
            }
        }
        /// <summary>
        /// The table has no primary key, so InsertOrReplace always adds a row. The stored row with
        /// this Guid is deleted first, so a repeated save replaces it instead of duplicating it.
        /// </summary>
        public override async Task<ReturnedSaveFuncInfo> SaveAsync(PrdTechnicalBusiness item, short tryCount, string tranName)
        {
            // Removal is skipped for a null item or an empty Guid, so those go straight to the
            // base save without clearing any stored row.
            if (item != null && item.Guid != Guid.Empty)
            {
                var ret = await RemoveAsync(item.Guid, tryCount, tranName);
                // A failed removal stops the save and returns the removal's result, so no second
                // row with the same Guid is written.
                if (ret.HasError)
                    return ret;
            }
            // The removal and the save are separate calls that share the same tryCount and
            // tranName.
            return await base.SaveAsync(item, tryCount, tranName);
        }
        public bool IsDisposed { get; private set; }

        public override void Dispose()
        {
            try
            {
                // IsDisposed is set before anything else, so a repeated call returns here without
                // running base.Dispose again.
                if (IsDisposed)
                    return;

                IsDisposed = true;
                connectionAync = null;
                // After this, MapFromDatabase and MapToDatabase return null.
                Mapper = null;
                base.Dispose();

            }
            catch (Exception ex)
            {
                // Exceptions during disposal are logged and not rethrown.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Dispose", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\PrdTechnicalPersistanceRepository.cs", 80);
            }
        }


        public override IItemMapper<PrdTechnical, PrdTechnicalBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<PrdTechnicalBusiness, PrdTechnical> MapToDatabase => Mapper;

        /// <summary>
        /// One class implements both directions and copies the same six fields each way: Code,
        /// Name, TechnicalType, ProductGuid, Guid and Modified.
        /// </summary>
        private class mapper : IItemMapper<PrdTechnicalBusiness, PrdTechnical>, IItemMapper<PrdTechnical, PrdTechnicalBusiness>
        {
            public PrdTechnical Map(PrdTechnicalBusiness source, PrdTechnical destination = null)
            {
                try
                {
                    // A null source yields null even when a destination was passed in, and the
                    // passed object is left unchanged.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // A supplied destination is filled in place. A new entity is created only when
                    // none is given.
                    destination ??= new PrdTechnical();
					destination.Code =source.Code; 
					destination.Name =source.Name; 
					destination.TechnicalType =source.TechnicalType; 
					destination.ProductGuid =source.ProductGuid; 
					destination.Guid =source.Guid; 
					destination.Modified =source.Modified; 
                }
                catch (Exception ex)
                {
                    // An exception is logged, and the partly filled destination is still returned
                    // rather than the exception being thrown.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\PrdTechnicalPersistanceRepository.cs", 109);
                }
                return destination;
            }
            public PrdTechnicalBusiness Map(PrdTechnical source, PrdTechnicalBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination ??= new PrdTechnicalBusiness();
					destination.Code =source.Code; 
					destination.Name =source.Name; 
					destination.TechnicalType =source.TechnicalType; 
					destination.ProductGuid =source.ProductGuid; 
					destination.Guid =source.Guid; 
					destination.Modified =source.Modified; 
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\PrdTechnicalPersistanceRepository.cs", 133);
                }
                return destination;
            }


            /// <summary>
            /// List mapping is delegated to the MapList extension with this mapper, so each element
            /// goes through the matching Map overload above.
            /// </summary>
            public List<PrdTechnical> MapList(IEnumerable<PrdTechnicalBusiness> source, List<PrdTechnical>? destination = null)
            {
                return source.MapList(this, destination);
            }

            public List<PrdTechnicalBusiness> MapList(IEnumerable<PrdTechnical>? source, List<PrdTechnicalBusiness>? destination = null)
            {
                return source.MapList(this, destination);
            }
        }
    }
}
