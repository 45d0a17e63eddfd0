/*
 * Caches DecimalUpdatesBusiness records by Guid in a TimingCache built with the updated-decimal
 * mapper, on top of a database repository handed to the base CacheRepository. The constructor
 * receives the repository as the generic IRepository and casts it to IDecimalUpdatesRepository.
 * The lookup by decimal Guid then calls that cast reference directly and bypasses the cache. The
 * class and its constructor are internal, so only code in the same assembly can create it.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Accounting
{
    internal class DecimalUpdatesCacheRepository : CacheRepository<
                                    DecimalUpdatesBusiness
                                    >
					            , IDecimalUpdatesRepository
    {
        /// <summary>
        /// Typed view of the same object passed to the base, used only by GetAllByDecimalGuidAsync
        /// and cleared in Dispose.
        /// </summary>
        IDecimalUpdatesRepository DbRepository;

        public override PacketParser.Mapping.IItemMapper<
            DecimalUpdatesBusiness, DecimalUpdatesBusiness> Mapper
        {
            get
            {
                return DecimalUpdatedMapper.Instance;
            }
        }

        internal DecimalUpdatesCacheRepository(
            EntityCache.Core.IRepository<DecimalUpdatesBusiness>
                    dbRepository, int CachingTime)
            : base
                (
                dbRepository, CachingTime
                )
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // A direct cast, not a type test: a repository that does not implement
            // IDecimalUpdatesRepository makes construction fail with InvalidCastException, while a
            // null argument is stored as null.
            DbRepository = (IDecimalUpdatesRepository)dbRepository;
            this.TimingCache = new TimingCache<Guid,
                                      DecimalUpdatesBusiness
                                      >
                                      (this.Mapper, CachingTime);
        }

        protected override TimingCache<Guid, DecimalUpdatesBusiness> TimingCache { get; set; }



        /// <summary>
        /// Queries the database for all updates tied to one decimal record. The returned list is
        /// not added to the TimingCache.
        /// </summary>
        public Task<List<DecimalUpdatesBusiness>> GetAllByDecimalGuidAsync(
            Guid decimalGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            return DbRepository.GetAllByDecimalGuidAsync(decimalGuid);
        }


        #region IDisposable Support
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                // Dropped before base.Dispose, so this class no longer holds the database
                // repository. Setting IsDisposed is left to the base.
                DbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog
                    (ex, "", "Dispose",
              @"SharedEntityCache\Cache\Repository\Accounting\DecimalUpdatesCacheRepository.cs", 43);
            }
        }
        #endregion
    }
}
