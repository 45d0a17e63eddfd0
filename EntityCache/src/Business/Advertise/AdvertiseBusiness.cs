/*
 * Wraps one advertisement record for the cache layer. It holds scalar fields plus four list fields
 * stored as JSON strings, and typed properties parse those strings lazily and write them back by
 * serializing. Static and instance methods forward reads, saves and removals to the advertisement
 * repository in ClsCache.StaticCache. Save and remove share one pattern: with no transaction name
 * they open their own transaction and commit or roll it back depending on ret.HasError. With a
 * name they join the caller's transaction and leave it open. GetAllAsync adds type, search and
 * ordering filters on top of the repository lists, and the visitor overload picks a random
 * advertisement whose IsPishNevis is false.
 */
using static PacketParser.Entities.WebErrorLog;
using EntityCache.Core;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces.Advertise;
using PacketParser.Settings.Advertise;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Business.Advertise
{
    public class AdvertiseBusiness : IAdvAdvertise
    {
        /// <summary>
        /// Raw JSON text of each list field, stored after PacketParser.Text.FixString has run in
        /// the string property setters.
        /// </summary>
        private string _sheypoorCategoryListData;
        private string _divarCategoryListData;
        private string _imageListData;
        private string _titleListData;
        /// <summary>
        /// Parsed copies of the JSON fields, filled on the first read of the typed properties and
        /// reused on later reads.
        /// </summary>
        private List<SheypoorCategory> _sheypoorCategoryListInfo;
        private List<DivarCategory> _divarCategoryListInfo;
        private List<string> _imageListInfo;
        private List<string> _titleListInfo;

        #region Property

        public Guid Guid { get; set; }

        public DateTime Modified { get; set; } = DateTime.Now;

        public string Name { get; set; }

        public Guid GroupGuid { get; set; }

        public decimal Price { get; set; }

        public bool IsPishNevis { get; set; }

        /// <summary>
        /// Every assignment passes through FixString before it is stored, including the ones made
        /// by the Images and Titles setters.
        /// </summary>
        public string ImageList { get => _imageListData; set => _imageListData = PacketParser.Text.FixString(value); }
        public string TitleList { get => _titleListData; set => _titleListData = PacketParser.Text.FixString(value); }

        /// <summary>
        /// ContentList is stored as given, with no FixString pass, and the search matches it as
        /// plain text.
        /// </summary>
        public string ContentList { get; set; }

        public string SheypoorCategoryList { get => _sheypoorCategoryListData; set => _sheypoorCategoryListData = PacketParser.Text.FixString(value); }
        public string DivatCategoryList { get => _divarCategoryListData; set => _divarCategoryListData = PacketParser.Text.FixString(value); }


        public bool IsChecked { get; set; }

        #endregion

        #region Static Function

        public List<DivarCategory> DivarCategory
        {
            // Returns null for a null or empty string. Otherwise the parsed list is cached in the
            // field and returned on every later read while that field is non-null.
            get => string.IsNullOrEmpty(DivatCategoryList) ? null : _divarCategoryListInfo ?? (_divarCategoryListInfo = JsonConvert.DeserializeObject<List<DivarCategory>>(DivatCategoryList));
            // Serializes the list back into DivatCategoryList, so that setter's FixString step
            // also applies.
            set => DivatCategoryList = PacketParser.Json.ToStringJson(value);
        }

        public List<SheypoorCategory> SheypoorCategory
        {
            get => string.IsNullOrEmpty(SheypoorCategoryList) ? null : _sheypoorCategoryListInfo ?? (_sheypoorCategoryListInfo = JsonConvert.DeserializeObject<List<SheypoorCategory>>(SheypoorCategoryList));
            set => SheypoorCategoryList = PacketParser.Json.ToStringJson(value);
        }

        /// <summary>
        /// برای ذخیره تصاویر استفاده می شود
        /// </summary>
        public List<string> Images
        {
            get
            {
                if (string.IsNullOrEmpty(ImageList)) return null;
                // Unlike the category properties, a cached list is reused only when it has items,
                // so an empty parsed list is parsed again on each read.
                if (_imageListInfo != null && _imageListInfo.Count > 0) return _imageListInfo;
                return _imageListInfo = JsonConvert.DeserializeObject<List<string>>(ImageList);
            }
            set => ImageList = PacketParser.Json.ToStringJson(value);
        }

        public List<string> Titles
        {
            get =>  // قرار دادن برای زمانی که در دیتابیس برای نخستین زمان عنواین محصول ذخیره می شود - 1402/03/05
                 string.IsNullOrEmpty(TitleList) ? null : _titleListInfo != null && _titleListInfo.Count > 0 ? _titleListInfo :
                        _titleListInfo = JsonConvert.DeserializeObject<List<string>>(TitleList);
            set => TitleList = PacketParser.Json.ToStringJson(value);
        }

        #endregion

        #region Static Function

        /// <summary>
        /// With an empty tranName, a transaction named by a fresh GUID is opened here and finished
        /// in finally. With a given name, the caller's transaction is used and left for the caller
        /// to complete.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<AdvertiseBusiness> list, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.AdvertiseRepository.SaveRangeAsync(list, tryCount, tranName));
            }
            catch (Exception ex)
            {
                // The exception is logged and recorded in ret, and the finally block reads
                // ret.HasError to choose between rollback and commit.
                ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // The commit or rollback runs only when the static cache and its database manager
                // are available, and its result is added to ret as well.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                    if (ret.HasError) ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }

        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.AdvertiseRepository.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex) { ErrorLogInstance.StartLog(ex); ret.AddReturnedValue(ex); }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                    if (ret.HasError) ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }
        /// <summary>
        /// Reads go straight to the repository with no transaction.
        /// </summary>
        public static Task<AdvertiseBusiness> GetAsync(Guid guid) => ClsCache.StaticCache.CacheRepository.AdvertiseRepository.GetAsync(guid);
        public static Task<List<AdvertiseBusiness>> GetAllAsync() => ClsCache.StaticCache.CacheRepository.AdvertiseRepository.GetAllAsync();

        public static Task<List<AdvertiseBusiness>> GetAllAsync(Guid groupGuid) => ClsCache.StaticCache.CacheRepository.AdvertiseRepository.GetAllAsync(groupGuid);
        public static async Task<List<AdvertiseBusiness>> GetAllAsync(string search, Guid groupGuid, int type = 0)
        {
            using var monitor = new PacketParser.Entities.PerfMonitor(nameof(GetAllAsync));
            try
            {
                if (string.IsNullOrEmpty(search)) search = "";

                // An empty groupGuid selects advertisements from all groups.
                var items = (groupGuid == Guid.Empty) ? await GetAllAsync() : await GetAllAsync(groupGuid);

                // Type 1 keeps only items with IsPishNevis false and type 2 only those with it
                // true; any other value applies no filter.
                switch (type)
                {
                    case 1:
                        items = items.Where(q => !q.IsPishNevis).ToList();
                        break;
                    case 2:
                        items = items.Where(q => q.IsPishNevis).ToList();
                        break;
                }

                // Each non-blank term narrows the list again, so an item must contain every term,
                // either in its raw TitleList JSON text or in ContentList, using ordinal
                // case-sensitive Contains. For example, the terms red and car keep an item with
                // red in its titles and car in its content.
                var searchItems = PacketParser.Text.SplitString(search)?.ToList();

                if (searchItems?.Count > 0)

                    foreach (var item in searchItems)
                        if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                            items = items?.Where(x => (x.TitleList?.Contains(item) ?? false) || (x.ContentList?.Contains(item) ?? false))?.ToList();

                // Newest Modified first.
                items = items?.OrderByDescending(o => o.Modified)?.ToList();

                return items;
            }
            catch (OperationCanceledException) { return null; }
            catch (Exception ex)
            {
                // Cancellation yields null while other errors are logged and yield an empty list,
                // so callers can tell the two apart.
                ErrorLogInstance.StartLog(ex);
                return new List<AdvertiseBusiness>();
            }
        }

        /// <summary>
        /// Blocks the calling thread by running GetAsync inside a Nito.AsyncEx AsyncContext.
        /// </summary>
        public static AdvertiseBusiness Get(Guid guid) => Nito.AsyncEx.AsyncContext.Run(() => GetAsync(guid));
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // Removal is keyed only by this instance's Guid.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.AdvertiseRepository.RemoveAsync(Guid, tryCount, tranName));
            }
            catch (Exception ex) { ErrorLogInstance.StartLog(ex); ret.AddReturnedValue(ex); }
            finally
            {
                // Unlike the save methods, this does not check the database manager for null and
                // does not add the rollback result to ret.
                if (autoTran)
                    if (ret.HasError)
                        await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName);
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }

        /// <summary>
        /// Picks a random advertisement among those linked to the visitor through
        /// VisitorAdvBusiness. Returns null when the visitor has no links, none qualifies, or an
        /// error is logged.
        /// </summary>
        public static async Task<AdvertiseBusiness> GetAsync(Guid visitorGuid, bool alaki)
        {
            var adv = new AdvertiseBusiness();
            try
            {
                var lst = await VisitorAdvBusiness.GetAllAsync(visitorGuid);
                if (lst == null || lst.Count <= 0) return null;
                // Works on a copy so that dropping rejected picks leaves lst unchanged.
                var pool = lst.ToList();
                // The loop ends when a picked advertisement has IsPishNevis false; a missing one
                // (null) or one with IsPishNevis true is dropped and it draws again from the rest.
                while (pool.Count > 0)
                {
                    var ran = new Random().Next(0, pool.Count);
                    if (ran == 0 && lst.Count <= 0) return null;
                    // Trace: with three linked entries, drawing index 1 whose advertisement has
                    // IsPishNevis true removes that entry and leaves two to draw from. If every
                    // entry is removed, adv ends as null and null is returned.
                    adv = await GetAsync(pool[ran].AdvGuid);
                    if (adv?.IsPishNevis == false) break;
                    pool.RemoveAt(ran);
                    adv = null;
                }
                return adv;
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        #endregion
    }
}
