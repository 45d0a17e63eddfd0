/*
 * Provides business-level access to the numbers attached to a tafsil record, by reading,
 * replacing, removing and validating them through
 * StaticCache.CacheRepository.ITafsilNumberRepository. Prefix, Mobile and CalcedNumber are derived
 * from OriginalNumber by building a WebTafsilNumbers on each read, so only Guid, TafsilGuid,
 * OriginalNumber and Title carry stored state. The write methods share one transaction pattern: an
 * empty tranName makes the method open, commit or roll back its own transaction under a fresh Guid
 * name, while a supplied name leaves that to the caller. Lookups by number also search by the
 * calculated form, and validation uses those lookups to warn about numbers already held by other
 * tafsil records.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using Newtonsoft.Json;
using Nito.AsyncEx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    public class TafsilNumberBusiness : Serializable<TafsilNumberBusiness>, ITafsilNumbers
    {
        #region Ctor
        public TafsilNumberBusiness()
        {

        }
        #endregion

        #region Properties
        /// <summary>
        /// Each new instance gets its own random Guid, which CheckValidationAsync uses to tell this
        /// entry apart from others carrying the same number.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public Guid TafsilGuid { get; set; }
        private Int16 _prefix = 0;
        /// <summary>
        /// JsonIgnore keeps this derived value out of JSON output; the getter recomputes it from
        /// OriginalNumber on every read, and the setter does nothing.
        /// </summary>
        [JsonIgnore]
        public Int16 Prefix
        {
            get
            {
                return new WebTafsilNumbers(OriginalNumber).Prefix;
            }
            set
            {
            }
        }
        public Int64 OriginalNumber { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Read-only and excluded from JSON; computed from OriginalNumber through WebTafsilNumbers
        /// on every access.
        /// </summary>
        [JsonIgnore]
        public bool Mobile
        {
            get
            {
                return new WebTafsilNumbers(OriginalNumber).Mobile;
            }
        }
        private Int64 _calcedNumber = 0;
        /// <summary>
        /// Excluded from JSON and recomputed from OriginalNumber on every read; GetInfoAsync uses
        /// the same computation to search for stored numbers by their calculated form.
        /// </summary>
        [JsonIgnore]
        public Int64 CalcedNumber
        {
            get
            {
                return new WebTafsilNumbers(OriginalNumber).CalcedNumber;
            }
            set
            {
            }
        }
        [JsonIgnore]
        public string TitleWithNumber
        {
            get
            {
                // For example, Title "Cash" with OriginalNumber 1001 gives "(Cash : 1001)".
                return "(" + Title + " : " + OriginalNumber.ToString() + ")";
            }
        }


        #endregion

        public static List<TafsilNumberBusiness> Get(Guid tafsilGuid)
        {
            // AsyncContext.Run blocks the calling thread until GetAsync finishes, running it on a
            // single-threaded context so synchronous callers can use it.
            return AsyncContext.Run(() => { return GetAsync(tafsilGuid); });
        }
        public static async Task<List<TafsilNumberBusiness>> GetAsync(Guid tafsilGuid)
        {
            return await StaticCache.CacheRepository.ITafsilNumberRepository.GetAllAsync(tafsilGuid);
        }

        /// <summary>
        /// Replaces every number of one tafsil: existing rows are removed first, then the filtered
        /// list is saved under the same transaction. An empty list, or one holding only
        /// non-positive numbers, leaves the tafsil with no numbers.
        /// </summary>
        public async static Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<TafsilNumberBusiness> lst, Guid tafsilGuid, Int16 tryCount = 10, string tranName = "", bool AutoRemoveDuplicateNumbers = false)
        {
            // lineNo records how far the method got, so the catch block can put the last reached
            // step into the error log.
            int lineNo = 0;
            var ret = new ReturnedSaveFuncInfo();

            // A caller that supplies tranName owns the transaction; this method then neither
            // begins nor commits or rolls it back.
            bool autoCommit = String.IsNullOrEmpty(tranName);
            if (autoCommit)
            {
                tranName = Guid.NewGuid().ToString();
            }
            lineNo = 1;
            try
            {
                // Entries with zero or negative OriginalNumber are dropped before anything is
                // written.
                lst = lst.Where(p => p.OriginalNumber > 0).ToList();
                if (autoCommit)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                lineNo = 2;
                // Removal runs before the duplicate check, so the finally block must roll back
                // when a later step fails; otherwise the old numbers would be gone with nothing
                // saved.
                ret.AddReturnedValue(await StaticCache.CacheRepository.ITafsilNumberRepository.RemoveAsync(tafsilGuid, tryCount, tranName));
                if (ret.HasError)
                {
                    return ret;
                }

                if (lst.Any())
                {
                    lineNo = 3;
                    // Groups by OriginalNumber and keeps only numbers that occur more than once,
                    // with how many times each occurs.
                    var Duplicates = lst.GroupBy(p => p.OriginalNumber).Select(group => new
                    {
                        number = group.Key,
                        count = group.Count()
                    }).Where(p => p.count > 1).ToList();

                    lineNo = 4;

                    if (Duplicates.Any())
                    {
                        if (AutoRemoveDuplicateNumbers)
                        {
                            foreach (var item in Duplicates)
                            {
                                // Removes count minus one copies, each time the first match in
                                // list order. If 5 appears three times, two passes remove the
                                // first two, leaving the last listed entry.
                                for (int i = 0; i < item.count - 1; i++)
                                {
                                    lst.Remove(lst.FirstOrDefault(p => p.OriginalNumber == item.number));
                                    lineNo = 6;
                                }
                            }
                        }
                        else
                        {
                            // Without auto-removal, the method stops with an error listing the
                            // duplicate numbers joined by commas; the finally block still runs
                            // with this result.
                            ret = new ReturnedSaveFuncInfo(new Exception("شماره تکراری در لیست : " + string.Join(",", Duplicates.Select(p => p.number))));
                            return ret;
                        }

                        lineNo = 7;
                    }

                    foreach (var item in lst)
                    {
                        // Every saved row is tied to the target tafsil, whatever TafsilGuid the
                        // items carried on input.
                        item.TafsilGuid = tafsilGuid;
                    }
                    lineNo = 8;
                    ret.AddReturnedValue(await StaticCache.CacheRepository.ITafsilNumberRepository.SaveRangeAsync(lst, tryCount, tranName));
                }
            }
            catch (Exception ex)
            {
                // The log message adds the last lineNo reached and whether the repository
                // reference was null when the exception happened.
                WebErrorLog.ErrorLogInstance.StartLog(ex, string.Format("line:{0}//ClsCache.StaticCache.CacheRepository.ITafsilNumberRepository is null:{1}", lineNo, StaticCache.CacheRepository?.ITafsilNumberRepository == null));
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Commit or rollback depends on the accumulated result, so any error returned by
                // the repository calls, not only a thrown exception, undoes the removal and the
                // save.
                if (autoCommit && StaticCache.DatabaseManager != null)
                {
                    if (ret.HasError)
                    {
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns entries matching the number exactly, plus entries matching its calculated form
        /// for numbers of eight or more digits. On any exception the error is logged and null is
        /// returned, not an empty list.
        /// </summary>
        public async static Task<List<TafsilNumberBusiness>> GetInfoAsync(Int64 number)
        {
            try
            {
                var lst = await StaticCache.CacheRepository.ITafsilNumberRepository.GetInfoAsync(number);
                // A null repository result becomes an empty list so extra matches can be appended.
                var res = lst ?? new List<TafsilNumberBusiness>();

                if (number > 9999999)
                {
                    var CalcedNumber = new WebTafsilNumbers(number).CalcedNumber;
                    var extraResualt = await StaticCache.CacheRepository.ITafsilNumberRepository.GetInfoByCalcNumberAsync(CalcedNumber);
                    if (extraResualt != null && extraResualt.Any())
                    {
                        foreach (var item in extraResualt)
                        {
                            // An extra match is added only when no entry already in the list has
                            // the same TafsilGuid, so each tafsil appears at most once from this
                            // second search.
                            if (res.FirstOrDefault(p => item.TafsilGuid == p.TafsilGuid) == null)
                            {
                                res.Add(item);
                            }
                        }
                    }

                }
                return res;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        public static List<TafsilNumberBusiness> GetInfo(Int64 number)
        {
            // Synchronous wrapper that blocks on GetInfoAsync, returning null in the same failure
            // cases.
            return AsyncContext.Run(() => { return GetInfoAsync(number); });
        }

        /// <summary>
        /// Removes the numbers of every tafsil in the list in one repository call, with the same
        /// self-owned or caller-owned transaction rule as SaveRangeAsync.
        /// </summary>
        public async static Task<ReturnedSaveFuncInfo> Remove(List<Guid> tafsilGuids, Int16 tryCount = 10, string tranName = "")
        {
            var ret = new ReturnedSaveFuncInfo();
            bool autoCommit = String.IsNullOrEmpty(tranName);
            if (autoCommit)
            {
                tranName = Guid.NewGuid().ToString();
            }
            try
            {
                if (autoCommit)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await StaticCache.CacheRepository.ITafsilNumberRepository.RemoveAsync(tafsilGuids, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoCommit)
                {
                    if (ret.HasError)
                    {
                        await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName);
                    }
                    else
                    {
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Removes all numbers of a single tafsil; SaveRangeAsync makes the same repository call as
        /// its first step.
        /// </summary>
        public async static Task<ReturnedSaveFuncInfo> Remove(Guid tafsilGuid, Int16 tryCount = 10, string tranName = "")
        {
            var ret = new ReturnedSaveFuncInfo();
            bool autoCommit = String.IsNullOrEmpty(tranName);
            if (autoCommit)
            {
                tranName = Guid.NewGuid().ToString();
            }
            try
            {
                if (autoCommit)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await StaticCache.CacheRepository.ITafsilNumberRepository.RemoveAsync(tafsilGuid, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoCommit)
                {
                    if (ret.HasError)
                    {
                        await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName);
                    }
                    else
                    {
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Removes only the given number from the given tafsil, leaving its other numbers in place.
        /// </summary>
        public async static Task<ReturnedSaveFuncInfo> RemoveAsync(Guid tafsilGuid, Int64 number, Int16 tryCount = 10, string tranName = "")
        {
            var ret = new ReturnedSaveFuncInfo();
            bool autoCommit = String.IsNullOrEmpty(tranName);
            if (autoCommit)
            {
                tranName = Guid.NewGuid().ToString();
            }
            try
            {
                if (autoCommit)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await StaticCache.CacheRepository.ITafsilNumberRepository.RemoveAsync(tafsilGuid, number, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoCommit)
                {
                    if (ret.HasError)
                    {
                        await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName);
                    }
                    else
                    {
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Instance check of this entry's OriginalNumber. It reports warnings rather than errors,
        /// so whether a warning blocks a save is left to the caller.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> CheckValidationAsync(List<TafsilNumberBusiness> tafsilNumbers)
        {
            var monitorLog = new PerfMonitor(nameof(CheckValidationAsync));
            var ret = new ReturnedSaveFuncInfo();

            try
            {
                // Another entry in the supplied list counts as a duplicate only if it has a
                // different Guid, so this entry never matches itself.
                if (tafsilNumbers != null && tafsilNumbers.Any(c => c.Guid != Guid && c.OriginalNumber == OriginalNumber))
                {
                    ret.AddReturnedValue(ReturnedState.Warning, "شماره وارد شده تکراری است");
                }

                // The stored-number lookup includes calculated-form matches for long numbers, so a
                // clash can be reported even when the stored number differs.
                var res = await GetInfoAsync(OriginalNumber);

                // The loop runs only when at least one result belongs to a tafsil other than this
                // entry's TafsilGuid; it then adds one warning per result, naming the tafsil found
                // through TafsilBusiness.GetAsync.
                if (res != null && res.Count(p => p.TafsilGuid != TafsilGuid) > 0)
                {
                    foreach (var info in res)
                    {
                        var resTafsilInfo = await TafsilBusiness.GetAsync(info.TafsilGuid);
                        var TafsilName = resTafsilInfo?.Name;
                        ret.AddReturnedValue(ReturnedState.Warning, string.Format("شماره {0} قبلا برای {1} ثبت شده است", OriginalNumber, TafsilName));
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Disposing in finally ends the performance measurement on both success and
                // failure paths.
                monitorLog.Dispose();
            }
            return ret;

        }
    }
}
