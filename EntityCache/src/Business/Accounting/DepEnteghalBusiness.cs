/*
 * Holds a DepEnteghal header record with its list of DepEnteghalDetBusiness detail rows, and moves
 * it to and from the cache repository exposed by ClsCache.StaticCache. Static getters and the text
 * search read from that repository, while SaveAsync and RemoveAsync write to it inside a named
 * database transaction. Detail rows live in one private list that the add, remove and lookup
 * helpers share with SaveAsync, which stamps each row with this header's Guid and the current time
 * just before saving. Qt and DateSh are excluded from JSON and worked out again on every read, and
 * Qt blocks the caller on a repository count.
 */
using EntityCache.Core;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Business.Accounting
{
    public class DepEnteghalBusiness : Serializable<DepEnteghalBusiness>,
        IDepEnteghal, IHasGuid
    {
        public Guid UserGuid { get; set; }
      
        public int No { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Recomputed from DateM through Calendar.MiladiToShamsi on every read, so it follows any
        /// later change to DateM.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DateSh
        {
            get
            {
                return Calendar.MiladiToShamsi(DateM);
            }
        }

        public string MashinNo { get; set; }

        public string GirandeName { get; set; }

        public string RanandehName { get; set; }

        /// <summary>
        /// Runs CountQtByMasterGuidAsync for this Guid inside AsyncContext.Run, so each read blocks
        /// the calling thread and queries the repository again; JsonIgnore keeps Newtonsoft
        /// serialization from triggering that query.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int Qt
        {
            get
            {
                return AsyncContext.Run(async () => { return await CountQtByMasterGuidAsync(Guid); });
            }
        }

        /// <summary>
        /// Backing list for the detail rows; it stays null until a getter or helper creates it.
        /// </summary>
        private List<DepEnteghalDetBusiness> _lstEnteghalDet;
        /// <summary>
        /// Each read drops null entries and replaces the backing field with a newly built list, so
        /// callers get an empty list instead of null, and a reference taken earlier no longer sees
        /// later changes.
        /// </summary>
        public IReadOnlyList<DepEnteghalDetBusiness> LstEnteghalDet
        {
            get
            {
                _lstEnteghalDet = _lstEnteghalDet?.Where(p => p != null)?.ToList() ?? new List<DepEnteghalDetBusiness>();
                
                return _lstEnteghalDet;
            }
        }

        /// <summary>
        /// Returns the repository's full list unfiltered and unordered; the search overload below
        /// starts from it.
        /// </summary>
        public static async Task<List<DepEnteghalBusiness>> GetAllAsync()
        {
            return await ClsCache.StaticCache.CacheRepository.IDepEnteghal.GetAllAsync();
        }

        /// <summary>
        /// An empty tranName makes this call name, begin and finish its own transaction; a passed
        /// name means the caller owns begin, commit and rollback and this call only joins it.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount = 10, string tranName = "")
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

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IDepEnteghal.RemoveAsync(guid, tryCount, tranName));
            }
            catch (Exception ex)
            {
                // Exceptions are logged and folded into ret instead of rethrown, so callers see
                // failure only through ret.HasError.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Only a self-started transaction is finished here: rolled back if ret holds any
                // error, otherwise committed, with that outcome also added to ret; if StaticCache
                // or its DatabaseManager is null, neither runs.
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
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
            }

            return ret;
        }

        /// <summary>
        /// Follows the same transaction ownership rule as RemoveAsync: with an empty tranName this
        /// call begins, commits or rolls back its own transaction.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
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

                ret.AddReturnedValue(CheckValidation());
                // Returning here still runs the finally block, which rolls back a self-started
                // transaction because ret now holds an error.
                if (ret.HasError)
                {
                    return ret;
                }

                // Every current detail row gets this header's Guid as MasterGuid and a fresh
                // Modified time before the repository save, so rows stay linked even if Guid was
                // reassigned after they were added.
                Modified = DateTime.Now;
                foreach (var p in LstEnteghalDet)
                {
                    p.Modified = DateTime.Now;
                    p.MasterGuid = this.Guid;
                }

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IDepEnteghal.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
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
            }

            return ret;
        }

        private ReturnedSaveFuncInfo CheckValidation()
        {
            var ret = new ReturnedSaveFuncInfo();
            return ret;
        }

        public static async Task<DepEnteghalBusiness> GetAsync(Guid guid)
        {
            return (await ClsCache.StaticCache.CacheRepository.IDepEnteghal.GetAsync(guid));
        }

        /// <summary>
        /// Each new instance gets its own random Guid, and DateM, Modified and ModifiedM all start
        /// at the construction time.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public DateTime Modified { get; set; } = DateTime.Now;

        public DateTime DateM { get; set; } = DateTime.Now;

        public DateTime ModifiedM { get; set; } = DateTime.Now;

        /// <summary>
        /// Looks the record up by its No value rather than by Guid.
        /// </summary>
        public static async Task<DepEnteghalBusiness> GetAsync(int no)
        {
            return await ClsCache.StaticCache.CacheRepository.IDepEnteghal.GetAsync(no); 
        }

        /// <summary>
        /// Returns whatever the repository's SelectLastIdGAsync yields; no number is computed here.
        /// </summary>
        public static async Task<int> NextNoAsync()
        {
            return await ClsCache.StaticCache.CacheRepository.IDepEnteghal.SelectLastIdGAsync();
        }

        /// <summary>
        /// Removes the first row whose Guid matches; returns true whether or not such a row
        /// existed, and false only after an exception has been logged.
        /// </summary>
        public bool RemoveFromListDet(Guid detGuid)
        {
            using (var perf = new PerfMonitor())
            {
                try
                {
                    if (_lstEnteghalDet == null)
                    {
                        _lstEnteghalDet = new List<DepEnteghalDetBusiness>();
                    }

                    var remove = _lstEnteghalDet.FirstOrDefault(p => p.Guid == detGuid);
                    if (remove != null)
                    {
                        _lstEnteghalDet.Remove(remove);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns null both when no row has detGuid and when an exception is logged, so callers
        /// cannot tell those two cases apart.
        /// </summary>
        public DepEnteghalDetBusiness GetFromListDet(Guid detGuid)
        {
            using (var perf = new PerfMonitor())
            {
                try
                {
                    if (_lstEnteghalDet == null)
                    {
                        _lstEnteghalDet = new List<DepEnteghalDetBusiness>();
                    }

                    return _lstEnteghalDet.FirstOrDefault(p => p.Guid == detGuid);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// A null item is ignored, an empty Guid is replaced with a new one, and an item whose Guid
        /// is already listed is dropped silently so the first copy stays; only an item actually
        /// added gets MasterGuid set.
        /// </summary>
        public void AddToDetList(DepEnteghalDetBusiness item)
        {
            using (var perf = new PerfMonitor())
            {
                try
                {
                    if (item == null)
                        return;

                    if (item.Guid == Guid.Empty)
                    {
                        item.Guid = Guid.NewGuid();
                    }

                    if (_lstEnteghalDet == null)
                    {
                        _lstEnteghalDet = new List<DepEnteghalDetBusiness>();
                    }


                    if (_lstEnteghalDet.All(p => p.Guid != item.Guid))
                    {
                        item.MasterGuid = this.Guid;
                        _lstEnteghalDet.Add(item);

                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// A null or empty detList returns at once, so clearList has no effect then; otherwise rows
        /// are appended without the duplicate check AddToDetList makes, and the caller's own
        /// objects receive new Guids where empty plus this header's MasterGuid.
        /// </summary>
        public void AddRangeToDetList(List<DepEnteghalDetBusiness> detList, bool clearList)
        {
            using (var perf = new PerfMonitor())
            {
                try
                {
                    if (detList == null || detList.Count <= 0)
                        return;

                    if (clearList)
                    {
                        _lstEnteghalDet?.Clear();
                    }

                    if (_lstEnteghalDet == null)
                    {
                        _lstEnteghalDet = new List<DepEnteghalDetBusiness>();
                    }

                    // A null entry throws inside ForEach; the catch logs it, leaving the list
                    // already cleared when clearList is set and earlier entries already changed,
                    // but nothing appended.
                    detList.ForEach(p =>
                    {
                        if (p.Guid == Guid.Empty)
                        {
                            p.Guid = Guid.NewGuid();
                        }

                        p.MasterGuid = this.Guid;
                    });

                    _lstEnteghalDet.AddRange(detList);

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

            }
        }

        /// <summary>
        /// Filters the full list by search text and orders the result by DateM ascending; returns
        /// null when the token is cancelled and an empty list after any other logged exception.
        /// </summary>
        public static async Task<List<DepEnteghalBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    if (string.IsNullOrEmpty(search))
                    {
                        search = "";
                    }

                    token.Token.ThrowIfCancellationRequested();

                    List<DepEnteghalBusiness> ret = await DepEnteghalBusiness.GetAllAsync();

                    // Each non-blank piece split off by SplitString narrows the result further, so
                    // every piece must match; for example "12 ali" keeps a record only if some
                    // field contains "12" and some field contains "ali", checking No as text,
                    // Description, GirandeName and RanandehName with case-sensitive Contains.
                    var query = search.SplitString(" /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                    if (query?.Count > 0)
                    {
                        foreach (var item in query)
                        {
                            token.Token.ThrowIfCancellationRequested();

                            if (!string.IsNullOrEmpty(item) &&
                                item.Trim() != "")
                            {
                                token.Token.ThrowIfCancellationRequested();

                                ret = ret?.Where(x => x.No.ToString().Contains(item) ||
                                                      (x.Description?.Contains(item) ?? false) ||
                                                      (x.GirandeName?.Contains(item) ?? false) ||
                                                      (x.RanandehName?.Contains(item) ?? false)).
                                                    ToList();
                                token.Token.ThrowIfCancellationRequested();

                            }

                            token.Token.ThrowIfCancellationRequested();
                        }
                    }
                    token.Token.ThrowIfCancellationRequested();

                    if (ret != null)
                    {
                        ret = ret?.OrderBy(o => o.DateM)?.ToList();

                    }
                    token.Token.ThrowIfCancellationRequested();

                    return ret;

                }
                catch (OperationCanceledException)
                {
                    return null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new List<DepEnteghalBusiness>();
                }
            }
        }

        /// <summary>
        /// Delegates to the repository; the Qt property calls it with the header's own Guid.
        /// </summary>
        public static async Task<int> CountQtByMasterGuidAsync(Guid masterGuid)
        {
            return await ClsCache.StaticCache.CacheRepository.IDepEnteghal.CountQtByMasterGuidAsync(masterGuid);
        }

    }
}
