/*
 * Represents a product group kept in a cache-backed repository. Every string property is passed
 * through Text.FixString on assignment, and the technical-info object is parsed lazily from stored
 * JSON. Static lookups go through ClsCache.StaticCache.CacheRepository.IProductGroup, and each
 * synchronous wrapper blocks on its async counterpart inside AsyncContext.Run. The save, delete,
 * remove and keep methods share one pattern: when no transaction name is given, they open a
 * transaction under a fresh Guid name and commit or roll it back in finally, depending on
 * ret.HasError. When a name is given, the caller owns the transaction. The tree helpers build Guid
 * lists of a group's descendants or products, and GetFromWebService pulls groups from a remote
 * service and stores them through SaveRangeAsync.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Business.Accounting;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers;
using EntityCache.WebService.Repository.Files;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using PacketParser.Settings.Accounting;
using Newtonsoft.Json;
using SQLite;

namespace EntityCache.Business
{
    /// <summary>
    /// A product group record identified by its Guid; ParentGuid links it to a parent group, and
    /// Guid.Empty marks a top-level group in GetAllAsync's JustParents filter.
    /// </summary>
    public class PrdGroupBusiness : Serializable<PrdGroupBusiness>, IPrdGroup, IHasGuid
    {
        /// <summary>
        /// Starts as an empty string, so Description is never null before assignment; the other
        /// backing fields start as null.
        /// </summary>
        private string _description = "";
        private string _htmlFull;
        private string _htmlQuick;
        private string _name;
        private string _pic;
        private string _techInfoData;
        /// <summary>
        /// Cache of the parsed TechInfoData; the TechInfoData setter clears it so the next TechInfo
        /// read parses the new JSON.
        /// </summary>
        private PrdGroupTechnicalInformations _techInfo;

        /// <summary>
        /// Reads the count straight from the repository on every access; it belongs to the type,
        /// not to an instance.
        /// </summary>
        public static int DbCount
        {
            get { return ClsCache.StaticCache.CacheRepository.IProductGroup.DbCount; }
        }

        public Guid Guid { get; set; }

        /// <summary>
        /// Blocks the caller until GetAllAsync finishes, so the result carries the same synthetic
        /// first entry and is null when that method logged an error.
        /// </summary>
        public static List<PrdGroupBusiness> GetAll(bool JustParents = true)
        {
            return AsyncContext.Run(() => GetAllAsync(JustParents));
        }

        public string Description
        {
            get { return _description; }
            // The stored value is the FixString result, so reading back may not give exactly the
            // string that was assigned.
            set { _description = Text.FixString(value); }
        }

        public string HtmlFull
        {
            get { return _htmlFull; }
            set { _htmlFull = Text.FixString(value); }
        }

        public string HtmlQuick
        {
            get { return _htmlQuick; }
            set { _htmlQuick = Text.FixString(value); }
        }

        public string Name
        {
            get { return _name; }
            set { _name = Text.FixString(value); }
        }

        /// <summary>
        /// Defaults to the local time at which the object was constructed.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;

        public static List<PrdGroupBusiness> GetListByGrpName(string name)
        {
            return AsyncContext.Run(() => GetListByGrpNameAsync(name));
        }

        /// <summary>
        /// Built from Pic, so a group with no picture gets the URL of the noImage.jpg placeholder.
        /// </summary>
        public string PicUrlPath
        {
            get { return clsFileInfo.GetUrl(FileManagement_Parts.ProductGroupImage, Pic, ClsCache.StaticCache, ""); }
        }

        /// <summary>
        /// Prefers the local file path and falls back to the URL when no file exists at that path;
        /// any exception is logged and an empty string returned.
        /// </summary>
        public string PicFullPath
        {
            get
            {
                try
                {
                    // A property getter cannot await, so the async path lookup is run to
                    // completion synchronously here.
                    var path =
                        AsyncContext.Run(
                            () =>
                                clsFileInfo.GetFilePathAsync(FileManagement_Parts.ProductGroupImage, Pic,
                                    ClsCache.StaticCache, ""));
                    if (!File.Exists(path))
                    {
                        return clsFileInfo.GetUrl(FileManagement_Parts.ProductGroupImage, Pic, ClsCache.StaticCache, "");
                    }

                    return path;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                    return "";
                }
            }
        }

        /// <summary>
        /// Returns "noImage.jpg" whenever the backing field is null or empty, so callers cannot
        /// tell from Pic alone whether a picture was ever assigned.
        /// </summary>
        public string Pic
        {
            get
            {
                try
                {
                    if (string.IsNullOrEmpty(_pic))
                    {
                        return "noImage.jpg";
                    }

                    return _pic;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                    return null;
                }
            }
            set { _pic = Text.FixString(value); }
        }

        public bool Special { get; set; }

        public bool Status { get; set; }

        /// <summary>
        /// Raw JSON text of the technical information; this is the persisted form, while TechInfo
        /// is only its parsed view.
        /// </summary>
        public string TechInfoData
        {
            get { return _techInfoData; }
            set
            {
                _techInfoData = Text.FixString(value);
                // Dropping the cached object keeps TechInfo consistent with the new JSON; without
                // it the old parsed value would be returned.
                _techInfo = null;
            }
        }

        public Guid ParentGuid { get; set; }

        /// <summary>
        /// Ignore keeps this computed object out of the SQLite table, so only TechInfoData is
        /// stored.
        /// </summary>
        [Ignore]
        public PrdGroupTechnicalInformations TechInfo
        {
            get
            {
                if (string.IsNullOrEmpty(TechInfoData))
                    return null;
                // Null or empty JSON yields null without touching the cache; otherwise the first
                // read deserializes and caches, and later reads return that same instance until
                // TechInfoData is set again.
                return _techInfo ?? (_techInfo = JsonConvert.DeserializeObject<PrdGroupTechnicalInformations>(TechInfoData));
            }
        }

        /// <summary>
        /// Children of this group keyed by their Guid, so a child appears at most once;
        /// PrdGroupBusinesses and HasChildren read from it.
        /// </summary>
        internal ConcurrentDictionary<Guid, PrdGroupBusiness> _PrdGroupBusinesses { get; set; } =
            new ConcurrentDictionary<Guid, PrdGroupBusiness>();

        public List<PrdGroupBusiness> PrdGroupBusinesses
        {
            // ToList builds a new list on each call, so callers may add to the result without
            // changing the dictionary; a null dictionary yields null.
            get { return _PrdGroupBusinesses?.Values?.ToList(); }
        }

        [JsonIgnore]
        public PrdGroupBusiness Parent
        {
            // Looked up through the blocking repository call on every access, with no caching;
            // JsonIgnore keeps it out of serialized output.
            get { return PrdGroupBusiness.Get(ParentGuid); }
        }

        public int Level { get; set; }

        public long Code { get; set; }

        public long FullCode { get; set; }

        /// <summary>
        /// Transient flag excluded from both the table and JSON output.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public bool IsChecked { get; set; }

        /// <summary>
        /// Collects active groups beneath this one, breadth-first, or just this group when it has
        /// no children.
        /// </summary>
        [JsonIgnore]
        public List<PrdGroupBusiness> AllPrdGroupBusinessesAndSelf
        {
            get
            {
                var ret = PrdGroupBusinesses;
                try
                {
                    if (ret == null || ret.Count == 0)
                    {
                        ret = new List<PrdGroupBusiness>();
                        ret.Add(this);
                    }
                    else
                    {
                        // Count is re-evaluated on each pass, so grandchildren appended during the
                        // loop are visited too. For example, with children [B, C] and B having D:
                        // i=0 appends D to give [B, C, D], i=1 and i=2 add nothing, and the loop
                        // ends.
                        for (var i = 0; i != ret.Count(); i++)
                        {
                            if (ret[i].HasChildren())
                            {
                                ret.AddRange(ret[i].PrdGroupBusinesses);
                            }
                        }
                    }

                    // Inactive groups are dropped at every depth, so a leaf whose Status is false
                    // yields an empty list.
                    ret = ret?.Where(w => w.Status)?.ToList();
                }
                catch (Exception exp)
                {
                    // On failure the error is logged and ret is returned as it stood, possibly
                    // unfiltered.
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                }

                return ret;
            }
        }

        /// <summary>
        /// Persists this group through the repository, inside its own transaction unless tranName
        /// names one the caller already began.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // An empty tranName means this method owns the transaction and must begin and finish
            // it.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IProductGroup
                    .SaveAsync(this, tryCount, tranName));
            }
            catch (Exception exp)
            {
                // Recording the exception in ret sets HasError, which steers the finally block to
                // roll back.
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            finally
            {
                // With a caller-supplied tranName nothing is committed or rolled back here, so the
                // caller must finish the transaction; the null check keeps the finally block from
                // throwing.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                    {
                        // The rollback outcome is appended to ret as well, so the caller sees both
                        // the original error and the rollback result.
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Saves the whole batch under one transaction, so an error reported for the batch rolls
        /// back every item saved in it when this method owns the transaction.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<PrdGroupBusiness> items,
            short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IProductGroup
                    .SaveRangeAsync(items, tryCount, tranName));
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                    {
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The cast selects the repository's Guid-keyed GetAsync, distinguishing it from the long
        /// FullCode overload further down.
        /// </summary>
        public static Task<PrdGroupBusiness> GetAsync(Guid guid)
        {
            return (ClsCache.StaticCache.CacheRepository.IProductGroup as IRepository<PrdGroupBusiness>).GetAsync(guid);
        }

        /// <summary>
        /// Returns a list that always starts with the group's own Guid, then adds Guids from the
        /// AllPrdGroupBusinessesAndSelf listing only when at least one active direct child exists;
        /// returns null on failure.
        /// </summary>
        internal static async Task<List<Guid>> GroupAndSubGroupsGuidsAsync(Guid Guid)
        {
            using (new PerfMonitor())
            {
                try
                {
                    //لیست کدهای گروه و زیر گروه های مورد نظر
                    var ret = new List<Guid>();
                    ret.Add(Guid);
                    // GetAllAsync(false) returns every active group plus the synthetic entry;
                    // filtering on ParentGuid keeps direct children only, and a null result throws
                    // inside the try and ends in the null return.
                    var l1 = (await GetAllAsync(false)).Where(p => p.ParentGuid == Guid)?.Select(x => x.Guid)?.ToList();
                    if (l1?.Count > 0)
                    {
                        foreach (var v1 in l1)
                        {
                            var l2 = Get(Guid)?.AllPrdGroupBusinessesAndSelf;
                            if (l2?.Count > 0)
                            {
                                ret.AddRange(l2.Select(s => s.Guid));
                            }
                        }
                    }

                    return ret;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                    return null;
                }
            }
        }

        public static async Task<bool> CheckChildAsync(Guid guid)
        {
            // GroupAndSubGroupsGuidsAsync always includes the guid itself, so only entries beyond
            // that first one count as children.
            var l1 = await GroupAndSubGroupsGuidsAsync(guid);
            // A null list from a failed lookup makes the lifted comparison false, so failure reads
            // as "no children".
            if (l1?.Count > 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Filters groups by free-text search: the text is split on the listed separators, and each
        /// non-blank part narrows the list further, so every part must match. Cancellation returns
        /// null, while other errors are logged and return an empty list.
        /// </summary>
        public static async Task<List<PrdGroupBusiness>> GetAllAsync(string search, CancellationTokenSource token,
            bool getStatusFalse = false)
        {
            using (new PerfMonitor())
            {
                // Progress marker written into the error log so a failure can be located within
                // the steps below.
                var line = 0;
                try
                {
                    line = 1;
                    if (string.IsNullOrEmpty(search))
                    {
                        // Normalizes null to an empty string so SplitString always gets a string.
                        search = "";
                    }
                    line = 2;
                    token.Token.ThrowIfCancellationRequested();
                    line = 3;

                    var ret = (List<PrdGroupBusiness>)null;
                    line = 4;
                    // Uses the default JustParents = true, so only top-level active groups plus
                    // the synthetic entry are searched, not subgroups.
                    ret = await GetAllAsync();
                    line = 5;
                    var parts = Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                    line = 6;
                    // A null CurrentUser or Settings throws here and ends in the general catch,
                    // giving an empty list.
                    var customerS = UserAccBusiness.CurrentUser.Settings.CustomerS;
                    line = 7;
                    if (parts?.Count > 0)
                    {
                        foreach (var s in parts)
                        {
                            line = 8;
                            token.Token.ThrowIfCancellationRequested();
                            line = 9;
                            if (!string.IsNullOrEmpty(s) && s.Trim() != "")
                            {
                                line = 10;
                                token.Token.ThrowIfCancellationRequested();
                                line = 11;
                                // A part matches on a substring of the decimal FullCode or of
                                // Name, using case-sensitive ordinal comparison; for "12 shoe", a
                                // group survives only if it contains "12" in either field and also
                                // "shoe" in either field.
                                ret = ret.Where(x => x.FullCode.ToString().Contains(s) || (x.Name?.Contains(s) ?? false))?.ToList();
                                line = 12;
                                token.Token.ThrowIfCancellationRequested();
                                line = 13;
                            }
                            line = 14;
                            token.Token.ThrowIfCancellationRequested();
                            line = 15;
                        }
                    }
                    line = 16;
                    token.Token.ThrowIfCancellationRequested();
                    line = 17;
                    // The synthetic entry is sorted by Name together with the rest, so after a
                    // search it is no longer guaranteed to be first.
                    ret = ret?.OrderBy(o => o.Name)?.ToList();
                    line = 18;
                    token.Token.ThrowIfCancellationRequested();
                    line = 19;

                    return ret;
                }
                catch (OperationCanceledException)
                {
                    return null;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp,
                        $"Line:{line}//GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)");
                    return new List<PrdGroupBusiness>();
                }
            }
        }

        /// <summary>
        /// True when the group has any active direct child group or any product in it; unlike
        /// CheckChildAsync, the group's own Guid is not in this list, so any entry counts.
        /// </summary>
        public static async Task<bool> CheckChildAndParentAsync(Guid guid)
        {
            var l1 = await GroupAndChildGuids(guid);
            if (l1?.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Blocking wrapper over CheckChildAndParentAsync.
        /// </summary>
        public static bool CheckChildAndParent(Guid guid)
        {
            return AsyncContext.Run(() => CheckChildAndParentAsync(guid));
        }

        /// <summary>
        /// Lists the Guids of active direct child groups followed by the Guids of products in this
        /// group; returns null on failure.
        /// </summary>
        internal static async Task<List<Guid>> GroupAndChildGuids(Guid Guid)
        {
            using (new PerfMonitor())
            {
                try
                {
                    //لیست کدهای گروه و زیر گروه ها و کالاهای زیر آن ها
                    var ret = new List<Guid>();
                    var l1 = (await GetAllAsync(false)).Where(p => p.ParentGuid == Guid)?.Select(x => x.Guid)?.ToList();
                    if (l1?.Count > 0)
                    {
                        foreach (var v1 in l1)
                        {
                            ret.Add(v1);
                        }
                    }

                    // The query runs with an empty search, a default token that is never
                    // cancelled, and a one-element group filter holding this group's Guid.
                    var l2 = (await ProductCompactBusiness.GetAllAsync("", default(CancellationToken), null,
                        new List<Guid>()
                        {
                            (Guid)
                        }, false, null, null, null))?.Select(x => x.Guid)?.ToList();
                    if (l2?.Count > 0)
                    {
                        foreach (var v2 in l2)
                        {
                            ret.Add(v2);
                        }
                    }

                    return ret;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                    return null;
                }
            }
        }

        public static Task<List<PrdGroupBusiness>> GetListByGrpNameAsync(string name)
        {
            return ClsCache.StaticCache.CacheRepository.IProductGroup.GetListByGrpNameAsync(name);
        }

        /// <summary>
        /// Looks a group up by its FullCode instead of its Guid.
        /// </summary>
        public static Task<PrdGroupBusiness> GetAsync(long fullcode)
        {
            return ClsCache.StaticCache.CacheRepository.IProductGroup.GetAsync(fullcode);
        }

        /// <summary>
        /// Fetches the products of this group for the given document, using a fresh token that is
        /// never cancelled and a one-element group filter.
        /// </summary>
        public Task<List<ProductCompactBusiness>> GetProductsAsync(Document orderBuy)
        {
            return ClsCache.StaticCache.CacheRepository.IProductCompact.GetAllAsync("", orderBuy,
                new CancellationToken(), null, new List<Guid> { Guid }, default(bool), null, null, null);
        }

        /// <summary>
        /// The next code for a child of the given parent is computed by the repository.
        /// </summary>
        public static Task<long> GetNextCodeAsync(Guid parent)
        {
            return ClsCache.StaticCache.CacheRepository.IProductGroup.GetNextCodeAsync(parent);
        }

        /// <summary>
        /// Blocking wrapper over the Guid overload of GetAsync.
        /// </summary>
        public static PrdGroupBusiness Get(Guid Guid)
        {
            return AsyncContext.Run(() => GetAsync(Guid));
        }

        /// <summary>
        /// Deletes the listed groups through the repository, using the shared transaction pattern
        /// described at SaveAsync.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<Guid> items, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = System.Guid.NewGuid().ToString();
            }

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IProductGroup
                    .DeleteRangeAsync(items, tryCount, tranName));
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                    {
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Removes this group by its own Guid, using the same transaction ownership rules as
        /// SaveAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = System.Guid.NewGuid().ToString();
            }

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IProductGroup
                    .RemoveAsync(Guid, tryCount, tranName));
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                    {
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Removes every group in one repository call, committed or rolled back as a unit when this
        /// method owns the transaction.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = System.Guid.NewGuid().ToString();
            }

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IProductGroup
                    .RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                    {
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// A null or empty child dictionary gives false, because the lifted comparison with null is
        /// false.
        /// </summary>
        public bool HasChildren()
        {
            return PrdGroupBusinesses?.Count > 0;
        }

        /// <summary>
        /// Joins the current user's relative path with the remote folder attribute of
        /// ProductGroupImage; the result names the folder only, not this group's Pic.
        /// </summary>
        public string WebImage()
        {
            return Path.Combine(UserInformationBusiness.Get().RelativePath,
                Utilities.GetRemoteFileAttribute<FileManagement_Parts>(FileManagement_Parts.ProductGroupImage));
        }

        /// <summary>
        /// Existence check that reuses the Guid lookup from GetAsync and tests the result for null.
        /// </summary>
        public static async Task<bool> CheckGuidAsync(Guid guid)
        {
            return await (ClsCache.StaticCache.CacheRepository.IProductGroup as IRepository<PrdGroupBusiness>).GetAsync(guid) != null;
        }

        /// <summary>
        /// Always returns a synthetic first entry with an empty Guid and ParentGuid and Status
        /// true, followed by the active groups sorted by Name, either all of them or only top-level
        /// ones. For example, with A top-level, B under A and C top-level but inactive: JustParents
        /// gives [synthetic, A] and false gives [synthetic, A, B]. Returns null on error.
        /// </summary>
        public static async Task<List<PrdGroupBusiness>> GetAllAsync(bool JustParents = true)
        {
            using (new PerfMonitor())
            {
                var line = 0;
                try
                {
                    line = 1;
                    var ret = new List<PrdGroupBusiness>
                    {
                        new PrdGroupBusiness
                        {
                            Name = "[کلیه گروه ها]",
                            Description = "همه کالاها",
                            Status = true,
                            ParentGuid = Guid.Empty,
                            Special = false
                        }
                    };
                    line = 2;
                    IOrderedEnumerable<PrdGroupBusiness> groups;
                    if (!JustParents)
                    {
                        // The cast selects the parameterless GetAllAsync of INoGuidRepository.
                        groups = (await ((INoGuidRepository<PrdGroupBusiness>)ClsCache.StaticCache.CacheRepository.IProductGroup)?.GetAllAsync())
                            ?.Where(p => p.Status)?.OrderBy(o => o.Name);
                    }
                    else
                    {
                        groups = (await ((INoGuidRepository<PrdGroupBusiness>)ClsCache.StaticCache.CacheRepository.IProductGroup)?.GetAllAsync())
                            ?.Where(w => w.ParentGuid == Guid.Empty && w.Status)?.OrderBy(o => o.Name);
                    }
                    line = 5;
                    // When the repository returns null, the result still holds the synthetic entry
                    // alone.
                    if (groups != null)
                    {
                        ret.AddRange(groups);
                    }
                    line = 10;
                    return ret;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp, $"line:{line}//GetAllAsync(bool JustParents = true)");
                    return null;
                }
            }
        }

        /// <summary>
        /// Passes the listed Guids to the repository's KeepRangeAsync, using the shared transaction
        /// pattern described at SaveAsync.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = System.Guid.NewGuid().ToString();
            }

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IProductGroup
                    .KeepRangeAsync(items, tryCount, tranName));
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                    {
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Posts a request carrying the given token as JSON, deserializes the response body into
        /// WebPrdGroup items, maps them and saves them in one transaction via SaveRangeAsync.
        /// Exceptions are logged and not rethrown, so the returned task still completes normally.
        /// </summary>
        public static async Task GetFromWebService(Guid tokenGuid)
        {
            try
            {
                var wsGroups = new WebServiceRequest<PrdGroupReadEventArgs>();
                wsGroups.Token = tokenGuid;
                var groups = new List<WebPrdGroup>();
                using (var client = new HttpClient())
                {
                    client.BaseAddress =
                        new Uri("http://webservice.example/Webservice/Product/GetPrdGroup");
                    // The request object is sent as a UTF-8 JSON body, with only its Token set
                    // here.
                    var content = new StringContent(JsonConvert.SerializeObject(wsGroups), Encoding.UTF8,
                        "application/json");
                    HttpResponseMessage response = await client.PostAsync(client.BaseAddress, content);
                    var resFromServer = await response.Content.ReadAsStringAsync();
                    if (resFromServer != null)
                    {
                        groups = JsonConvert.DeserializeObject<List<WebPrdGroup>>(resFromServer);
                    }
                }

                // A null or empty reply skips saving, so existing groups are left untouched.
                if (groups != null && groups.Any())
                {
                    await SaveRangeAsync(PrdGroupMapper.Instance.MapList(groups));
                }
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }

        /// <summary>
        /// Asks the repository whether an image with this name is used by a group, and returns
        /// false when the call throws.
        /// </summary>
        internal static async Task<bool> HasImageAsync(string name)
        {
            using (new PerfMonitor())
            {
                var line = 0;
                try
                {
                    line = 1;
                    return await ClsCache.StaticCache.CacheRepository.IProductGroup.HasImageAsync(name);
                }
                catch (Exception exp)
                {
                    // The log entry records the name, or a marker when it is null, and whether the
                    // repository chain is missing, so a null repository can be told apart from a
                    // repository error.
                    WebErrorLog.ErrorLogInstance.StartLog(exp,
                        $"Line:{line}//Name:{name ?? "NULL!!"}//ClsCache.StaticCache.CacheRepository.IProductGroup is null:{ClsCache.StaticCache?.CacheRepository?.IProductGroup == null}");
                    return false;
                }
            }
        }
    }
}
