/*
 * Caches TafsilNumberBusiness records by Guid through the CacheRepositoryNoGuiId base and forwards
 * number lookups and removals to a typed database repository. GetAllAsync lists the numbers for a
 * tafsil Guid, while GetInfoAsync and GetInfoByCalcNumberAsync look records up by a long number.
 * Three RemoveAsync overloads delete by a list of Guids, by one Guid, or by a Guid together with a
 * number. None of these methods reads or updates the TimingCache, and each returns whatever the
 * database layer produces.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Accounting
{
    public class TafsilNumberCacheRepository : CacheRepositoryNoGuiId<
                                    TafsilNumberBusiness,
                                    Guid>
					            , ITafsilNumberRepository
    {
        /// <summary>
        /// Typed reference to the same object passed to the base, used by every query and removal
        /// below and set to null in Dispose.
        /// </summary>
        private ITafsilNumberRepository dbRepository;
        public override PacketParser.Mapping.IItemMapper<
            TafsilNumberBusiness, TafsilNumberBusiness> Mapper
        {
            get
            {
                return TafsilNumberMapper.Instance;
            }
        }

        /// <summary>
        /// Takes the typed ITafsilNumberRepository directly, so no cast is needed, and the same
        /// object also goes to the base.
        /// </summary>
        public TafsilNumberCacheRepository(
            ITafsilNumberRepository dbRepository, int CachingTime)
            : base
                (
                dbRepository, CachingTime
                )
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // The key type Guid must match the second type argument of the base class and the
            // TimingCache override below.
            this.TimingCache = new TimingCache<Guid,
                                      TafsilNumberBusiness
                                      >
                                      (this.Mapper, CachingTime);
        }

        protected override TimingCache<Guid, TafsilNumberBusiness> TimingCache { get; set; }


        public async Task<List<TafsilNumberBusiness>> GetAllAsync(Guid tafsilGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // The await only unwraps the repository task, and the list comes back as the database
            // layer built it.
            return await (dbRepository.GetAllAsync(tafsilGuid));
        }

        public async Task<List<TafsilNumberBusiness>> GetInfoAsync(long number)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // Forwards the long number as given, with no range check, so zero or negative values
            // reach the database layer unchanged.
            return await (dbRepository.GetInfoAsync(number));
        }


        public async Task<List<TafsilNumberBusiness>> GetInfoByCalcNumberAsync(long number)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // Same pattern as GetInfoAsync but calls the repository's GetInfoByCalcNumberAsync.
            // Nothing is read from or written to the cache.
            return await (dbRepository.GetInfoByCalcNumberAsync(number));
        }



        /// <summary>
        /// Forwards the whole list in one call and passes a null or empty list through as it is.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> RemoveAsync(List<Guid> tafsilGuids, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            return (dbRepository.RemoveAsync(tafsilGuids, tryCount, tranName));
        }

        /// <summary>
        /// A call with a single Guid and no number lands on this overload. Adding a long Number
        /// argument selects the overload below.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> RemoveAsync(Guid tafsilGuid, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            return (dbRepository.RemoveAsync(tafsilGuid, tryCount, tranName));
        }




        /// <summary>
        /// azdavom ba guid 
        /// </summary>
        /// <param name="tafsilGuid"></param>
        /// <returns></returns>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(
                    Guid tafsilGuid
            ,
            long Number,
                    short tryCount, string tranName
                                           )
        {
            // Both the Guid and the Number are forwarded, and the await returns the repository's
            // result unchanged.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            return await (dbRepository.RemoveAsync(tafsilGuid,
                Number,
            tryCount, tranName));
        }



        #region IDisposable Support

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // Cleared before base.Dispose. A repeated Dispose returns at the check above, so
                // this runs once.
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog
                    (ex, "", "Dispose",
              @"SharedEntityCache\Cache\Repository\Accounting\TafsilNumberCacheRepository.cs", 74);
            }
        }
        #endregion
    }
}
