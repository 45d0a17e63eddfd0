/*
 * Fronts a database repository of Kardex records with a TimingCache keyed by string rather than
 * Guid, through the CacheRepositoryNoGuiId base with a string key type. The constructor takes an
 * INoGuidRepository, passes it to the base, and casts it to IKardexRepository. That cast reference
 * serves LastVorodPriceAvgAsync, GetLastRecordsByDateAsync and the filtered GetAllAsync. Those
 * three queries go straight to the database repository after a disposed check and neither read nor
 * fill the cache.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Accounting
{
    public class KardexCacheRepository : CacheRepositoryNoGuiId<
                                    KardexBusiness,
                                    string
                                          >
                                , IKardexRepository
    {
        /// <summary>
        /// Typed view of the repository given to the base, used for the three Kardex queries and
        /// set to null in Dispose.
        /// </summary>
        private IKardexRepository dbRepository;
        public override PacketParser.Mapping.IItemMapper<
            KardexBusiness, KardexBusiness> Mapper
        {
            get
            {
                return KardexMapper.Instance;
            }
        }

        public KardexCacheRepository(
            INoGuidRepository<KardexBusiness> dbRepository, int CachingTime)
            : base
                (
                dbRepository, CachingTime
                )
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // A direct cast: an object that does not implement IKardexRepository makes the
            // constructor throw InvalidCastException.
            this.dbRepository = (IKardexRepository)dbRepository;
            // The key type string must match the second type argument of the base class and the
            // TimingCache override below.
            this.TimingCache = new TimingCache<string,
                                      KardexBusiness
                                      >
                                      (this.Mapper, CachingTime);
        }

        protected override TimingCache<string, KardexBusiness> TimingCache { get; set; }


        /// <summary>
        /// The optional date, type and depot arguments default to null and are passed on unchanged,
        /// so the database layer decides what a missing value means.
        /// </summary>
        public Task<decimal> LastVorodPriceAvgAsync(Guid prdGuid, DateTime? Date = null
            , Guid? typeGuid = null, Guid? depotGuid = null)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            return dbRepository.LastVorodPriceAvgAsync(prdGuid, Date, typeGuid, depotGuid);
        }

        /// <summary>
        /// Forwards the date as given and adds nothing from the cache.
        /// </summary>
        public Task<List<KardexBusiness>> GetLastRecordsByDateAsync(
                                        DateTime date)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetLastRecordsByDateAsync(date);
        }


        /// <summary>
        /// All twelve filters are nullable or strings and are forwarded as they arrive. Apart from
        /// the disposed test, this method adds no defaults or checks of its own.
        /// </summary>
        public Task<List<KardexBusiness>> GetAllAsync(Guid? tafsilGuid
                                   , Guid? prdGuid
                                   , Guid? groupGuid
                                   , Guid? moeinGuid
                                   , Guid? depotGuid
                                   , string description
                                   , Guid? userGuid
                                   , string serial
                                   , DateTime? date1
                                   , DateTime? date2
                                   , Decimal? price1
                                   , Decimal? price2)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // Argument order must stay in step with IKardexRepository.GetAllAsync. The first five
            // parameters are all Guid?, so swapping two of them would still compile.
            return dbRepository.GetAllAsync(tafsilGuid
                , prdGuid
                , groupGuid
                , moeinGuid
                , depotGuid
                , description
                , userGuid
                , serial
                , date1
                , date2
                , price1
                , price2);
        }


        #region IDisposable Support
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // Cleared before base.Dispose, so later calls that pass the disposed check cannot
                // reach the old repository.
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog
                    (ex, "", "Dispose",
              @"SharedEntityCache\Cache\Repository\Accounting\KardexCacheRepository.cs", 54);
            }
        }
        #endregion
    }
}
