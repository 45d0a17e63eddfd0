/*
 * Product repository that puts a cache of full products (Entities) in front of a database
 * repository, alongside a compact-product cache and a PrdAnbarRelation repository. Lookups by code
 * or IdProduct search Entities first and store any database hit under its Guid. UpdateAccountAsync
 * changes the quantity held in the compact cache before writing to both repositories, and undoes
 * that change when either write reports an error or throws. It then evicts the full product from
 * Entities. Failures in most methods are logged and returned as null, a fallback code or errors
 * inside ReturnedSaveFuncInfo. GetAllAsync always throws.
 */
namespace EntityCache.Cache.Repository
{
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using EntityCache.Business;
    using EntityCache.Core;
    using EntityCache.Core.Repository;
    using EntityCache.Entities;
    using EntityCache.Mapping.BusinessMappers;
    using PacketParser;
    using PacketParser.BusinessLayer;
    using PacketParser.Caching;
    using PacketParser.Entities;
    using PacketParser.Mapping;

    public class ProductCacheRepository : DetailCacheRepository<ProductBusiness, ProductCompactBusiness, Product, Product>, IProductRepository
    {
        /// <summary>
        /// Typed references kept from the constructor, so product-specific calls need no cast.
        /// </summary>
        IProductRepository DbRepository;
        IProductCompactRepository CompactCacheRepository;
        IPrdAnbarRelationRepository PrdAnbarRelationRepository;
        public ProductCacheRepository(ProductCompactCacheRepository compactRep, IProductRepository dbRepository, IPrdAnbarRelationRepository prdAnbarRelationRepository, int CachingTimeSeconds) : base(compactRep, dbRepository, CachingTimeSeconds)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            DbRepository = dbRepository;
            CompactCacheRepository = compactRep;
            PrdAnbarRelationRepository = prdAnbarRelationRepository;
        }

        public async Task<ProductBusiness> GetByCodeAsync(long code)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            using (PerfMonitor monitor = new PerfMonitor("GetByCodeAsync"))
                try
                {
                    // If two cached products share a code, SingleOrDefault throws, and the catch
                    // below turns that into a null result.
                    var saveValue = Entities.GetAll().SingleOrDefault(x => x.Code == code);
                    if (saveValue != null)
                        return saveValue;
                    var value = await DbRepository.GetByCodeAsync(code);
                    if (value != null)
                        Entities.UpdateTime(value.Guid, value);
                    return value;
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
        }

        public async Task<ProductBusiness> GetByIdProductAsync(string IdProduct)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            using (PerfMonitor monitor = new PerfMonitor("GetByIdProductAsync"))
                try
                {
                    var saveValue = Entities.GetAll().SingleOrDefault(x => x.IdProduct == IdProduct);
                    if (saveValue != null)
                        return saveValue;
                    var value = await DbRepository.GetByIdProductAsync(IdProduct);
                    if (value != null)
                        Entities.UpdateTime(value.Guid, value);
                    return value;
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
        }

        /// <summary>
        /// Takes the database's next code for the group and adds one. If a product with a non-empty
        /// name already has that code, it asks again with Guid.Empty and adds one. For example, 500
        /// becomes 501; if 501 is taken and the Guid.Empty call returns 900, the result is 901. A
        /// database value of 0 or less is used without the increment, and any exception yields
        /// 1000.
        /// </summary>
        public async Task<long> GetNextCodeAsync(Guid defGroupGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            using (PerfMonitor monitor = new PerfMonitor("GetNextCodeAsync"))
                try
                {
                    var value = await DbRepository.GetNextCodeAsync(defGroupGuid);
                    var res = value;
                    if (res > 0)
                        res++;
                    if (!string.IsNullOrEmpty((await GetByCodeAsync(res))?.Name))
                    {
                        value = await DbRepository.GetNextCodeAsync(Guid.Empty);
                        res = value + 1;
                    }
                    return res;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return 1000;
                }
        }


        /// <summary>
        /// The line variable records progress for the error log and decides whether the catch block
        /// must undo the amount change.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> UpdateAccountAsync(ProductsChanges prd, bool rollback, short tryCount,
    string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            int line = 0;
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            ProductCompactBusiness existsPrd = null;
            bool amountChanged = false;
            using (PerfMonitor monitor = new PerfMonitor("UpdateAccountAsync"))
                try
                {
                    if (IsDisposed)
                        return ret.AddError("disposed!");
                    line = 1;
                    // If the compact product is not found, the amount update on the next step
                    // throws while amountChanged is still false, so nothing is restored.
                    existsPrd = await CompactCacheRepository.GetAsync(prd.PrdGuid, tranName);
                    line = 2;
                    // Rollback subtracts qt and a normal update adds it. For example, Amount 10
                    // with qt 3 becomes 13, or 7 on rollback.
                    if (rollback)
                        existsPrd.Amount -= (float)prd.qt;
                    else
                        existsPrd.Amount += (float)prd.qt;
                    amountChanged = true;
                    line = 5;
                    ret.AddReturnedValue(await DbRepository.UpdateAccountAsync(prd, rollback, tryCount, tranName));
                    line = 6;
                    ret.AddReturnedValue(await PrdAnbarRelationRepository.UpdateAccountAsync(prd, rollback, tryCount, tranName));
                    if (ret.HasError)
                    {
                        // The cached amount is put back, for example from 13 to 10, when either
                        // repository reported an error. Clearing amountChanged then stops any
                        // later restore from undoing it a second time.
                        RestoreCompactAmount(existsPrd, prd, rollback);
                        amountChanged = false;
                    }
                    line = 7;
                    // Evicting the full product makes the next lookup by code or IdProduct miss
                    // the cache and read from the database.
                    this.Entities.TryRemove(prd.PrdGuid, out ProductBusiness _);
                    line = 8;
                }
                catch (Exception ex)
                {
                    if (amountChanged && line < 7)
                        RestoreCompactAmount(existsPrd, prd, rollback);
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}"); ret.AddReturnedValue(ex);
                }
            return ret;
        }

        /// <summary>
        /// Exact inverse of the adjustment in UpdateAccountAsync, with the same rollback flag.
        /// </summary>
        private static void RestoreCompactAmount(ProductCompactBusiness existsPrd, ProductsChanges prd, bool rollback)
        {
            if (rollback)
                existsPrd.Amount += (float)prd.qt;
            else
                existsPrd.Amount -= (float)prd.qt;
        }


        /// <summary>
        /// ProductMapper.Instance serves both as the full-to-full and the full-to-compact mapper.
        /// </summary>
        public override IItemMapper<ProductBusiness, ProductBusiness> MapperTtoT => ProductMapper.Instance;

        public override IItemMapper<ProductBusiness, ProductCompactBusiness> MapperTtoTCompact => ProductMapper.Instance;

        /// <summary>
        /// Products absent from the database and still marked Local are switched to
        /// LocToGloNotCopied before the base save. items is enumerated by Count, by the loop and by
        /// the base call, so the status changes reach the base save only when each enumeration
        /// yields the same objects. With null or empty input nothing is saved, and an error-free
        /// result is returned.
        /// </summary>
        public override async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<ProductBusiness> items, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            using (PerfMonitor monitor = new PerfMonitor("SaveRangeAsync"))
            {
                int line = 0;
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
                try
                {
                    line = 1;
                    if (items?.Count() > 0)
                    {
                        line = 2;
                        foreach (var prd in items)
                        {
                            line = 3;
                            if (await DbRepository.GetAsync(prd.Guid) == null && prd.ServerStatus == ServerStatusForClient.Local)
                                prd.ServerStatus = ServerStatusForClient.LocToGloNotCopied;
                        }
                        line = 5;
                        ret.AddReturnedValue(await base.SaveRangeAsync(items, tryCount, tranName));
                    }
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}"); ret.AddReturnedValue(ex); }

                return ret;
            }
        }

        /// <summary>
        /// The warehouse relation methods below only check for disposal and then delegate to
        /// PrdAnbarRelationRepository.
        /// </summary>
        public Task<List<PrdAnbarRelationBusiness>> GetAnbarRelationsAsync(Guid? prdGuid, Guid? dptGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            return PrdAnbarRelationRepository.GetAllAsync(prdGuid, dptGuid);
        }

        public Task<ReturnedSaveFuncInfo> SaveAnbarRelationsAsync(IEnumerable<PrdAnbarRelationBusiness> lst, short tryCount,
            string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            return PrdAnbarRelationRepository.SaveRangeAsync(lst, tryCount, tranName);
        }


        public Task<ReturnedSaveFuncInfo> RemoveAnbarRelationsAsync(IEnumerable<Guid> prdGuids, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            return PrdAnbarRelationRepository.RemoveAnbarRelationsAsync(prdGuids, tryCount, tranName);
        }

        /// <summary>
        /// Loading all products is refused unconditionally, so callers must use the keyed lookups
        /// instead.
        /// </summary>
        public Task<List<ProductBusiness>> GetAllAsync()
        {
            throw new Exception("products.Get all is not valid");
        }
    }
}
