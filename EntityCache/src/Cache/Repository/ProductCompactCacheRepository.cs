/*
 * Caches product lookups in front of a product database repository and serves product searches
 * from that cache. The full product list is loaded once into the base class's timing cache, keyed
 * by Guid, under a shared semaphore. A search with text goes to the database instead. Both paths
 * then pass through the same group, permission, status and sort steps. Lookups by code are kept in
 * a per-instance buffer that maps a code to a Guid, and the last-20 list is held for 20 minutes.
 * Price changes that affect rows clear isCached, so the next unfiltered search reloads the full
 * list.
 */
using EntityCache.Business;
using EntityCache.Business.Accounting;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using PacketParser.Settings.Accounting.UserSettings.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    /// <summary>
    /// Passes ProductMapper.Instance and the caching time to the generic base, which owns
    /// TimingCache, isCached and the Guid-based lookups used below.
    /// </summary>
    public class ProductCompactCacheRepository : CompactCacheRepository<ProductCompactBusiness, Entities.Product>, IProductCompactRepository
    {
        /// <summary>
        /// Per instance; each constructor creates the code buffer of its own instance.
        /// Dispose of an instance sets only its own buffer to null.
        /// </summary>
        private TimingCache<string, MapperItemContainer<Guid>> _CodeBuffer;
        /// <summary>
        /// Result of the last database GetLast20Async call, reused by GetLast20Async until it is
        /// empty or older than 20 minutes.
        /// </summary>
        private List<ProductCompactBusiness> _getLast20;
        /// <summary>
        /// Starts at construction time, but _getLast20 starts null, so the first GetLast20Async
        /// call still reads the database.
        /// </summary>
        private DateTime _getLast20CachedTime = DateTime.Now;

        public ProductCompactCacheRepository(IProductCompactRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime, ProductMapper.Instance)
        {
            _CodeBuffer = new TimingCache<string, MapperItemContainer<Guid>>(new MapperItemContainer<Guid>(), 300000);
        }

        /// <summary>
        /// A second call returns early through IsDisposed. Errors from clearing the buffer or from
        /// the base Dispose are logged and not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                _CodeBuffer = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.HandleError(ex);
            }
        }

        /// <summary>
        /// Hides the base property to expose the product-specific interface. The constructor hands
        /// an IProductCompactRepository to the base, so the cast matches what was stored.
        /// </summary>
        public new IProductCompactRepository DbRepository => (IProductCompactRepository)base.DbRepository;

        
        /// <summary>
        /// Fills TimingCache with every product from the database and sets isCached. isCached is
        /// checked once before and once after taking the semaphore, so callers that queued while
        /// another caller was loading return without reading again. The line variable only records
        /// progress for the error log.
        /// </summary>
        protected async Task LoadCacheAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            int line = -1;
            using var monitor = new PerfMonitor();
            try
            {
                line = 10;
                if (isCached)
                    return;

                // The semaphore is shared through Locks, so this load also waits for, and blocks,
                // any other reader that uses DbReadSemaphore.
                await Locks.DbReadSemaphore.WaitAsync();
                try
                {
                    if (isCached)
                        return;
                    // The flag is set only after the read, so concurrent callers wait on the
                    // semaphore until the cache is filled. Both catch blocks clear it again so a
                    // failed load is retried on the next call.

                    var items = await DbRepository.GetAllAsync();
                    line = 20;
                    foreach (var item in items)
                        TimingCache.UpdateTime(item.Guid, item);

                    isCached = true;
                    line = 30;
                }
                finally
                {
                    // Released in finally, so a failing GetAllAsync or the early return inside the
                    // lock still frees the semaphore.
                    Locks.DbReadSemaphore.Release();
                    line = 40;
                }
            }
            catch (ThreadAbortException)
            {
                isCached = false;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.HandleError(ex, "new desc line:" + line);
                isCached = false;
            }
        }

        /// <summary>
        /// Text searches go to the database and empty searches use the cached full list. The result
        /// is narrowed by group, by the user's access for some document types, and by status, then
        /// sorted. Cancellation is rethrown. Other errors are logged with the last line marker and
        /// give an empty list.
        /// </summary>
        public async Task<List<ProductCompactBusiness>> GetAllAsync(string searchText, Document type, CancellationToken token, OrderBusiness order, List<Guid> GroupGuids, bool getStatusFalse,
            SearchLocation? searchLocation = null, ProductSearchOption? productSearchOption = null, ProductSort? sort = null)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using var monitor = new PerfMonitor();
            int line = 0;
            try
            {
                line = 1;
                // Drops empty Guids and duplicates first. For example, [A, Empty, A] becomes [A].
                if (GroupGuids != null)
                    GroupGuids = GroupGuids.Where(x => x != Guid.Empty).Distinct().ToList();


                line = 5;
                token.ThrowIfCancellationRequested();
                List<ProductCompactBusiness> lstProducts = null;

                line = 10;
                // Expands each requested group to itself plus all of its subgroups from
                // PrdGroupBusiness. grouplist starts with the requested Guids, so a group that
                // PrdGroupBusiness.Get cannot find is still kept. For example, [A] where A has
                // children B and C becomes [A, B, C].
                if (GroupGuids != null && GroupGuids.Any())
                {
                    line = 12;
                    var grouplist = new List<Guid>();
                    grouplist.AddRange(GroupGuids);
                    line = 15;
                    foreach (var guid in GroupGuids)
                    {
                        if (guid != Guid.Empty)
                        {
                            line = 20;
                            token.ThrowIfCancellationRequested();
                            line = 25;
                            var groupDataAndSubGroups = PrdGroupBusiness.Get(guid)?.AllPrdGroupBusinessesAndSelf;
                            token.ThrowIfCancellationRequested();
                            line = 30;
                            if (groupDataAndSubGroups != null && groupDataAndSubGroups.Any())
                                foreach (var c in groupDataAndSubGroups)
                                {
                                    line = 35;
                                    token.ThrowIfCancellationRequested();
                                    // Skips null entries, empty Guids and Guids already added, so
                                    // the expanded list stays free of duplicates.
                                    if (!ReferenceEquals(c, null))
                                        if (c.Guid != Guid.Empty)
                                            if (!grouplist.Contains(c.Guid))
                                                grouplist.Add(c.Guid);
                                    line = 40;
                                }
                            line = 15;
                        }
                    }
                    line = 50;
                    GroupGuids = grouplist;
                }


                line = 55;
                token.ThrowIfCancellationRequested();
                line = 60;
                // Only the database path receives type, order, groups, searchLocation,
                // productSearchOption and sort. The cached path returns every loaded product, and
                // the filters below then narrow it.
                if (string.IsNullOrEmpty(searchText))
                {
                    line = 65;
                    token.ThrowIfCancellationRequested();
                    // no condition
                    line = 66;
                    // LoadCacheAsync returns at once when already cached. If the load failed, it
                    // leaves the flag false and TimingCache.GetAll returns whatever the cache
                    // holds.
                    await LoadCacheAsync();
                    line = 67;
                    token.ThrowIfCancellationRequested();
                    lstProducts = TimingCache.GetAll();
                    line = 68;
                    token.ThrowIfCancellationRequested();
                }
                else
                {
                    line = 70;
                    token.ThrowIfCancellationRequested();
                    // Normalizes the search text with Text.FixString before it is sent to the
                    // database.
                    searchText = Text.FixString(searchText);
                    token.ThrowIfCancellationRequested();

                    // measure search time
                    line = 75;
                    var sw = new Stopwatch();
                    sw.Start();
                    lstProducts = await DbRepository.GetAllAsync(searchText, type, token, order, GroupGuids, getStatusFalse, searchLocation, productSearchOption, sort);

                    line = 80;
                    sw.Stop();
                    var ms = sw.ElapsedMilliseconds;
                    token.ThrowIfCancellationRequested();
                    sw = null;
                }

                line = 85;
                token.ThrowIfCancellationRequested();
                var User = UserAccBusiness.CurrentUser;
                token.ThrowIfCancellationRequested();
                // Defaults to true when there is no current user or no product access data. The
                // amount filter below therefore applies only when the user's access explicitly
                // sets this flag to false.
                var seePointOrder = User?.UserAccess?.Product?.Product_SeePointOrder ?? true;
                line = 90;
                var buyt = User?.UserAccess?.Buy.Buy_Insert ?? false;

                line = 95;
                // Applies only to the three listed document types. For those, products with Amount
                // of zero or less are dropped. For example, amounts 5, 0 and -2 leave only the
                // product with 5.
                if (!seePointOrder)
                {
                    switch (type)
                    {
                        case Document.KharidPish:
                        case Document.PishFactor:
                        case Document.PishSefaref:
                            line = 100;
                            token.ThrowIfCancellationRequested();
                            lstProducts = lstProducts.Where(x => x.Amount > 0).ToList();
                            token.ThrowIfCancellationRequested();
                            break;
                    }
                }

                line = 105;
                // Keeps products whose GuidGroup is in the expanded list. This runs on database
                // results as well as cached ones.
                if (GroupGuids != null && GroupGuids.Any())
                {
                    line = 110;
                    if (GroupGuids?.Count > 0)
                    {
                        line = 115;
                        token.ThrowIfCancellationRequested();
                        var group = GroupGuids[0].ToString();

                        lstProducts = lstProducts.Where(p => GroupGuids.Contains(p.GuidGroup)).ToList();
                        token.ThrowIfCancellationRequested();
                    }
                    line = 120;
                    token.ThrowIfCancellationRequested();
                }

                line = 125;
                token.ThrowIfCancellationRequested();
                if (order != null)
                {
                    // The items are copied first, so the order is set on this caller's copies and
                    // not on the shared cached objects.
                    lstProducts = ProductMapper.Instance.MapList(lstProducts);
                    foreach (var item in lstProducts)
                    {
                        line = 130;
                        token.ThrowIfCancellationRequested();
                        item.order = order;
                    }
                }


                line = 135;
                // When getStatusFalse is false, products with Status false are removed. When it is
                // true, active and inactive products are both kept.
                if (!getStatusFalse)
                {
                    lstProducts = lstProducts.Where(x => x.Status).ToList();
                }

                line = 140;
                // Sort returns a deferred query, so the ordering actually runs at this ToList. An
                // exception thrown while comparing items is therefore caught by this method's
                // catch, not by Sort's.
                lstProducts = Sort(lstProducts, sort)?.ToList();
                return lstProducts?.ToList();
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (ThreadAbortException)
            {
                return new List<ProductCompactBusiness>();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.HandleError(ex, "Line:" + line);
                return new List<ProductCompactBusiness>();
            }
        }
        /// <summary>
        /// A null item returns an empty result. An item with Status false is only removed from the
        /// timing cache and is not passed to the base add. An active item goes through the base
        /// method, whose result is merged into ret.
        /// </summary>
        public override async Task<ReturnedSaveFuncInfo> AddToEntitiesAsync(ProductCompactBusiness item, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (item == null)
                    return ret;

                if (!item.Status)
                    TimingCache.TryRemove(item.Guid, out var p);
                else
                    ret.AddReturnedValue(await base.AddToEntitiesAsync(item, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.HandleError(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }

        /// <summary>
        /// Orders by Name ascending when sort is null or has an unlisted value. CodeAsc uses plain
        /// LINQ and the other cases use PLINQ. The returned sequence is not executed here, so the
        /// catch only covers building the query.
        /// </summary>
        private IEnumerable<ProductCompactBusiness> Sort(IEnumerable<ProductCompactBusiness> items, ProductSort? sort)
        {
            using var monitor = new PerfMonitor();
            try
            {
                if (sort != null)
                    switch (sort)
                    {
                        case ProductSort.NameAsc:
                            items = items.AsParallel().OrderBy(x => x.Name);
                            break;
                        case ProductSort.NameDesc:
                            items = items.AsParallel().OrderByDescending(x => x.Name);
                            break;
                        case ProductSort.CodeAsc:
                            items = items.OrderBy(x => x.IdProduct);
                            break;
                        case ProductSort.CodeDesc:
                            items = items.AsParallel().OrderByDescending(x => x.IdProduct);
                            break;
                        case ProductSort.PriceAsc:
                            items = items.AsParallel().OrderBy(x => x.GetDefaultPrice());
                            break;
                        case ProductSort.PriceDesc:
                            items = items.AsParallel().OrderByDescending(x => x.GetDefaultPrice());
                            break;
                        case ProductSort.AmountAsc:
                            items = items.AsParallel().OrderBy(x => x.Amount);
                            break;
                        case ProductSort.AmountDesc:
                            items = items.AsParallel().OrderByDescending(x => x.Amount);
                            break;
                        default:
                            items = items.AsParallel().OrderBy(x => x.Name);
                            break;
                    }
                else
                    items = items.AsParallel().OrderBy(x => x.Name);

                return items;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.HandleError(ex);
                return new List<ProductCompactBusiness>();
            }
        }

        /// <summary>
        /// Resolves a product by code. A buffered non-empty Guid delegates to the Guid overload. A
        /// miss queries the database and buffers the found Guid, or Guid.Empty when nothing is
        /// found. Because an Empty entry does not count as a hit, an unknown code goes to the
        /// database on every call.
        /// </summary>
        public async Task<ProductCompactBusiness> GetAsync(string Code, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using var monitor = new PerfMonitor();
            int line = 0;
            try
            {
                if (string.IsNullOrEmpty(Code))
                    return null;
                line = 1;
                // Lowercasing before FixString makes buffer keys case-insensitive. For example,
                // "ABC" and "abc" share one entry. The lowered code is also what the database
                // receives.
                Code = Text.FixString(Code.ToLower());

                line = 2;
                if (string.IsNullOrEmpty(Code))
                    return null;

                line = 3;
                if (_CodeBuffer.TryGetValue(Code, out var pguidcont))
                    if (pguidcont.Value != Guid.Empty)
                    {
                        line = 4;
                        return await GetAsync(pguidcont.Value, tranName);
                    }
                line = 5;
                var p = await DbRepository.GetAsync(Code, tranName);
                line = 6;

                _CodeBuffer.UpdateTime(Code, new MapperItemContainer<Guid>(p?.Guid ?? Guid.Empty));
                line = 7;
                return p;
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.HandleError(ex, $"Line:{line}");
                return null;
            }
        }

        /// <summary>
        /// Returns the cached last-20 list while it is fresh and non-empty. An empty database
        /// result is not reused, so the next call queries again. On error, the previously cached
        /// list is returned if there is one.
        /// </summary>
        public async Task<List<ProductCompactBusiness>> GetLast20Async()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using var monitor = new PerfMonitor();
            try
            {
                // For example, a list cached 21 minutes ago gives 21 > 20, so it is dropped and
                // reloaded. At exactly 20 minutes it is still reused.
                if (DateTime.Now.Subtract(_getLast20CachedTime).TotalMinutes > 20)
                    _getLast20 = null;
                if (_getLast20?.Count > 0)
                    return _getLast20;

                _getLast20 = await DbRepository.GetLast20Async();
                _getLast20CachedTime = DateTime.Now;
                return _getLast20;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.HandleError(ex);
                return _getLast20 ?? new List<ProductCompactBusiness>();
            }
        }

        /// <summary>
        /// Sets Status on the entity returned by GetEntityAsync before calling the database. If
        /// that entity is null, the resulting exception is logged, added to ret, and the database
        /// call is skipped.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                var item = await GetEntityAsync(guid, tranName);
                item.Status = status;

                ret.AddReturnedValue(await DbRepository.ChangeStatusAsync(guid, status, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.HandleError(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }

        /// <summary>
        /// An empty groupGuid is rejected with the same "List is null or empty" message as a
        /// missing list. Each product object fetched through ProductCompactBusiness.GetAsync gets
        /// the new GuidGroup before the database update runs.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> UpdateGroupOfProductsAsync(List<Guid> lstprd, Guid groupGuid, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (lstprd == null || lstprd.Count <= 0 || groupGuid == Guid.Empty)
                {
                    ret.AddReturnedValue(ReturnedState.Error, "List is null or empty");
                    return ret;
                }

                foreach (var guid in lstprd)
                {
                    var product = await ProductCompactBusiness.GetAsync(guid, tranName: tranName);
                    product.GuidGroup = groupGuid;
                }

                ret.AddReturnedValue(await DbRepository.UpdateGroupOfProductsAsync(lstprd, groupGuid, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.HandleError(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        public async Task<int> IncreasPricesAsync(ProductSetSellPricesIncrease sellPrices, string lstPrdGuids, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            try
            {
                var changes = await DbRepository.IncreasPricesAsync(sellPrices, lstPrdGuids, tryCount, tranName);
                // Any affected row clears isCached, so the next GetAllAsync without search text
                // reloads the full list through LoadCacheAsync. Errors are logged and give 0.
                if (changes >= 1)
                    isCached = false;
                return changes;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.HandleError(ex);
                return 0;
            }
        }

        public async Task<int> SetPricesAsync(ProductSetSellPrices sellPrices, string lstPrdGuids, short tryCount, string tranName)
        {
            try
            {
                // Here the disposed check is inside the try, so a disposed instance logs an
                // ObjectDisposedException and returns 0 instead of throwing.
                if (IsDisposed)
                    throw new ObjectDisposedException(GetType().Name);

                var changes = await DbRepository.SetPricesAsync(sellPrices, lstPrdGuids, tryCount, tranName);
                if (changes >= 1)
                    isCached = false;
                return changes;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.HandleError(ex);
                return 0;
            }
        }

        public async Task<bool> HasPicImageAsync(string fileName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // Uses the parameterless GetAllAsync, not the search overload above. The match is an
            // exact string comparison of Pic with fileName.
            var lstData = await GetAllAsync();
            return lstData.Count(x => x.Pic == fileName) > 0;
        }

        public async Task<bool> HasOtherPicImageAsync(string fileName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            var lstData = await GetAllAsync();
            // True when any product's ImageListData contains fileName.
            return lstData.Count(x => x.ImageListData.Contains(fileName)) > 0;
        }


        // Mapping
        public MapperItemContainer<Guid> Map(MapperItemContainer<Guid> source, MapperItemContainer<Guid> destination)
        {
            try
            {
                // A null source returns null. Setting destination to null only changes the local
                // parameter, not the caller's reference.
                if (source == null)
                {
                    destination = null;
                    return null;
                }
                // Copies Value into the given destination and returns that same object. A null
                // destination throws here, the error is logged, and the method then returns that
                // null destination.
                destination.Value = source.Value;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.HandleError(ex);
            }

            return destination;
        }
    }
}
