/*
 * Holds a note record that is serialized to JSON and read or written through a note repository on
 * a shared static cache. The static getters pass straight to that repository. SaveAsync and both
 * ChangeStatusAsync overloads wrap one repository write in a named transaction, which they open
 * and close themselves only when the caller passes no transaction name. The filtering GetAllAsync
 * loads every note, drops deleted ones, narrows the list by optional criteria and by search words,
 * then sorts by DateSarResidM, checking the cancellation token between steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting.Note;
using Newtonsoft.Json;

namespace EntityCache.Business.Accounting.Note
{
    public class NoteBusiness : Serializable<NoteBusiness>, INote, IHasGuid
    {

        #region Properties
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public DateTime DateM { get; set; }
        public DateTime DateSarResidM { get; set; }
        public NotePirority Pirority { get; set; }
        public NoteStatus Status { get; set; }
        public Guid CashierGuid { get; set; }
        public Guid GroupGuid { get; set; }
        public Guid HGuid { get; set; }
        public HesabType HType { get; set; }

        /// <summary>
        /// These are plain settable text and are not derived from Pirority or Status here; the text
        /// search calls Contains on them directly, so they must be non-null for a note to be
        /// searchable.
        /// </summary>
        public string PirorityName { get; set; }
        public string StatusName { get; set; }

        /// <summary>
        /// JsonIgnore keeps these computed values out of serialized output, and they are recomputed
        /// from the stored dates on each read.
        /// </summary>
        [JsonIgnore]
        public string DateSh
        {
            get
            {
                return Calendar.MiladiToShamsi(DateM);
            }
        }

        [JsonIgnore]
        public string DateSarResidSh
        {
            get
            {
                return Calendar.MiladiToShamsi(DateSarResidM);
            }
        }

        /// <summary>
        /// Only the time-of-day part of DateSarResidM, formatted with the current culture's long
        /// time pattern.
        /// </summary>
        [JsonIgnore]
        public string TimeSarResid
        {
            get
            {
                return DateSarResidM.ToLongTimeString();
            }
        }

        /// <summary>
        /// Looks the cashier up on every read, so the text search makes one lookup for each note
        /// and word whose Title, Text and PirorityName all failed to match first.
        /// </summary>
        [JsonIgnore]
        public string CashierName
        {
            get
            {
                return CashierBussiness.Get(this.CashierGuid).Name;
            }
        }

        [JsonIgnore]
        public bool IsChecked { get; set; }


        #endregion

        #region S
        public static Task<List<NoteBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.NoteRepository.GetAllAsync();
        }
        public static Task<List<NoteBusiness>> GetAllAsync(Guid groupGuid)
        {
            return ClsCache.StaticCache.CacheRepository.NoteRepository.GetAllAsync(groupGuid);
        }
        public static Task<NoteBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.NoteRepository.GetAsync(guid);
        }

        /// <summary>
        /// An empty tranName makes this method own a fresh transaction named by a new Guid; a
        /// non-empty name joins the caller's transaction, which the caller must then commit or roll
        /// back.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // Beginning the transaction inside try means a failure to begin is logged and
                // recorded in ret like any other error.
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.NoteRepository.SaveAsync(this, tryCount, tranName));

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Exceptions are not rethrown, so callers learn of a failure only through the
                // returned ret.
                ret.AddReturnedValue(ex);
            }
            finally
            {

                // Only an owned transaction is ended here, and only if the cache and its manager
                // still exist. Commit or rollback is decided by ret.HasError after the repository
                // result or the caught exception has been added, and the result of that commit or
                // rollback is itself added to ret.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }

        /// <summary>
        /// Same transaction handling as SaveAsync, applied to changing the status of the single
        /// note given by guid.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, NoteStatus status, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.NoteRepository.ChangeStatusAsync(guid, status, tryCount, tranName));

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {

                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }

        public static Task<int> CountNumbersInGroupAsync(Guid groupGuid)
        {
            return ClsCache.StaticCache.CacheRepository.NoteRepository.CountNumbersInGroupAsync(groupGuid);
        }
        #endregion



        /// <summary>
        /// All notes in lst go to the repository in one call inside one transaction, so with an
        /// owned transaction their status changes are committed or rolled back together.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(List<NoteBusiness> lst, NoteStatus status, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.NoteRepository.ChangeStatusAsync(lst, status, tryCount, tranName));

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {

                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }


        /// <summary>
        /// Returns null when cancelled and an empty list after any other logged exception. The
        /// token source must not be null, because its Token is read at the first check.
        /// </summary>
        public static async Task<List<NoteBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, DateTime? fDate = null, DateTime? sDate = null, Guid? CashierGuid = null, NotePirority? pirority = null,
            NoteStatus? status = null, List<Guid> GroupGuids = null, bool getStatusFalse = false)
        {
            using (var monitor = new PerfMonitor())
                try
                {
                    if (string.IsNullOrEmpty(search))
                        search = "";
                    // Checks the token the caller passed in; a cancelled search throws
                    // OperationCanceledException and returns null.
                    token.Token.ThrowIfCancellationRequested();
                    // Deleted notes are removed before any filter, so even passing status Deleted
                    // returns no notes.
                    var lst = (await GetAllAsync()).Where(q => q.Status != NoteStatus.Deleted).ToList();

                    // Guid.Empty is treated the same as no cashier filter.
                    if (CashierGuid != null && CashierGuid != Guid.Empty)
                        lst = (from q in lst where q.CashierGuid == CashierGuid select q).ToList();

                    if (pirority != null)
                        lst = (from q in lst where q.Pirority == pirority select q).ToList();

                    if (status != null)
                        lst = (from q in lst where q.Status == status select q).ToList();

                    // Both bounds are inclusive and compare full DateTime values, so an sDate at
                    // midnight leaves out a note whose DateSarResidM is later that same day.
                    if (fDate != null)
                        lst = (from q in lst where q.DateSarResidM >= fDate select q).ToList();
                    if (sDate != null)
                        lst = (from q in lst where q.DateSarResidM <= sDate select q).ToList();

                    // The result is rebuilt in GroupGuids order; a guid listed twice adds its
                    // notes twice, and an empty list applies no group filter.
                    if (GroupGuids != null && GroupGuids.Count > 0)
                    {
                        var lst1 = new List<NoteBusiness>();
                        foreach (var gGuid in GroupGuids)
                        {
                            foreach (var nt in lst)
                            {
                                if (nt.GroupGuid == gGuid)
                                    lst1.Add(nt);
                            }
                        }
                        lst = lst1;
                    }

                    // Splits on spaces and many punctuation marks, including the Arabic-script
                    // question mark and comma, so each remaining piece is one search word.
                    List<string> ls = PacketParser.Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                    if (ls?.Count > 0)
                    {
                        // Each word narrows the previous result, so a note must contain every
                        // word, each in at least one of Title, Text, PirorityName, CashierName or
                        // StatusName, matched case-sensitively by string.Contains. For example,
                        // searching "tax call" keeps only notes where "tax" appears in some field
                        // and "call" also does.
                        foreach (string item in ls)
                        {
                            token.Token.ThrowIfCancellationRequested();
                            if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                            {
                                token.Token.ThrowIfCancellationRequested();
                                {
                                    lst =
                                    (lst)
                                    .Where(x => (x.Title.ToString().Contains(item)) || (x.Text.Contains(item)) || (x.PirorityName.ToString().Contains(item)) || (x.CashierName.Contains(item)) || (x.StatusName.Contains(item)))?
                                    .ToList();
                                }
                                token.Token.ThrowIfCancellationRequested();
                            }
                            token.Token.ThrowIfCancellationRequested();
                        }
                    }
                    token.Token.ThrowIfCancellationRequested();
                    // Earliest DateSarResidM comes first.
                    if (lst != null)
                        lst = lst.OrderBy(o => o.DateSarResidM).ToList();

                    token.Token.ThrowIfCancellationRequested();
                    return lst;
                }
                catch (OperationCanceledException)
                {
                    // Cancellation yields null rather than the empty list used for other errors,
                    // so callers can tell the two outcomes apart.
                    return null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new List<NoteBusiness>();
                }
        }
    }
}
