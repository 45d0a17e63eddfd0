/*
 * Caches ProductTypeBusiness items by Guid in a TimingCache built from ProductTypeMapper and
 * CachingTime. Product-scoped list queries, with or without search text, pass unchanged to the
 * wrapped IProductTypeRepository. Each of these queries throws ObjectDisposedException once
 * IsDisposed is set. Dispose clears the database reference and then disposes the base class,
 * logging any exception.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class ProductTypeCacheRepository : CacheRepository<ProductTypeBusiness>, IProductTypeRepository
    {
        IProductTypeRepository dbRepository;

        public ProductTypeCacheRepository(IProductTypeRepository dbRepository, Int32 CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            this.dbRepository = dbRepository;
            // This cache shares the same CachingTime that the base constructor received and maps
            // items through the shared ProductTypeMapper instance.
            TimingCache = new TimingCache<Guid, ProductTypeBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, ProductTypeBusiness> TimingCache { get; set; }
        public override IItemMapper<ProductTypeBusiness, ProductTypeBusiness> Mapper => Mapping.BusinessMappers.Accounting.ProductTypeMapper.Instance;

        /// <summary>
        /// Search, token, prdGuid and the status flag are passed on to the database.
        /// </summary>
        public Task<List<ProductTypeBusiness>> GetAllAsync(string search, CancellationTokenSource token, Guid prdGuid, bool getStatusFalse = false)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAllAsync(search, token, prdGuid, getStatusFalse);
        }

        /// <summary>
        /// Returns every product type for one product Guid straight from the database, with no
        /// search text or status filter applied.
        /// </summary>
        public Task<List<ProductTypeBusiness>> GetAllAsync(Guid prdGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAllAsync(prdGuid);
        }

        /// <summary>
        /// Clears dbRepository first, then disposes the base class. An exception from either step
        /// is written to WebErrorLog and swallowed.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                dbRepository = null;
                base.Dispose();
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
        }
    }
}
