/*
 * Wraps owner records, sending reads, saves and status changes to the cache repository's IOwner
 * store. Saves and status changes run inside a database transaction that the method opens and
 * closes itself when no transaction name is given, or that the caller owns otherwise. The search
 * overload loads every owner, keeps active ones unless asked otherwise, narrows them by each text
 * token in memory, then sorts them. The synchronous Get blocks on the async lookup and is visible
 * only inside this assembly.
 */
using EntityCache.Core;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Advertise;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Business.Advertise
{
    /// <summary>
    /// Ad owner tied to a visitor. Status and IsChecked start as false.
    /// </summary>
    public class OwnerBusiness : IOwner
    {
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public string Name { get; set; }
        public string Family { get; set; }
        public Guid VisitorGuid { get; set; }

        /// <summary>
        /// The search overload drops owners whose Status is false unless its getStatusFalse
        /// argument is true.
        /// </summary>
        public bool Status { get; set; } = false;

        public bool IsChecked { get; set; } = false;

        /// <summary>
        /// A missing Name or Family yields a single space next to the other part, not null.
        /// </summary>
        public string FullName => Name + " " + Family;


        /// <summary>
        /// Falls back to a fixed placeholder text when the visitor is not found. The visitor is
        /// looked up synchronously on every access.
        /// </summary>
        public string VisitorName => VisitorBusiness.Get(VisitorGuid)?.FullName ?? "نامشخص";

        public static Task<int> DeleteCountAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IOwner.DeleteCountAsync();
        }
        /// <summary>
        /// Same transaction rules as CityBusiness.SaveAsync. The outer catch logs and returns a
        /// result carrying the error, so a failure there is reported to the caller.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            try
            {
                bool autoTran = string.IsNullOrEmpty(tranName);
                if (autoTran)
                {
                    // Guid.NewGuid resolves to the System.Guid static method even though this
                    // class has an instance property named Guid. A fresh name per call keeps each
                    // self-owned transaction distinct.
                    tranName = Guid.NewGuid().ToString();
                }
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
                try
                {
                    if (autoTran)
                    {
                        // Begun only when self-owned; a caller-supplied name is passed through
                        // unchanged to the repository and used as is.
                        await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                    }
                    // The repository result is merged into ret, so any error it carries sets
                    // HasError and leads to a rollback below.
                    ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IOwner.SaveAsync(this, tryCount, tranName));
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Recording the exception makes HasError true, which selects the rollback
                    // branch in finally.
                    ret.AddReturnedValue(ex);
                }
                finally
                {
                    // A caller-owned transaction is never committed or rolled back here; the
                    // caller must finish it.
                    if (autoTran)
                    {
                        // With no DatabaseManager, nothing ends the self-owned transaction and ret
                        // is returned as it stands.
                        if (ClsCache.StaticCache?.DatabaseManager != null)
                        {
                            if (ret.HasError)
                            {
                                // The rollback's own result is merged as well, so a failed
                                // rollback also shows in the returned value.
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
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Reached when the finally block itself throws, such as from commit or rollback;
                // the partly filled ret is discarded and only this exception is reported.
                return new ReturnedSaveFuncInfo(ex);
            }
        }


        public static Task<List<OwnerBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IOwner.GetAllAsync();
        }

        public static Task<OwnerBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IOwner.GetAsync(guid);
        }

        public static Task<bool> CheckNameAsync(string name, Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IOwner.CheckNameAsync(name, guid);
        }


        /// <summary>
        /// Updates only the status of the owner with the given guid, with the same self-owned or
        /// caller-owned transaction rules.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                // Unlike SaveAsync, there is no outer catch, so an exception thrown by commit or
                // rollback in finally reaches the caller.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IOwner.ChangeStatusAsync(guid, status, tryCount, tranName));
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

        internal static OwnerBusiness Get(Guid ownerGuid)
        {
            // Blocks the calling thread until the lookup completes.
            return Nito.AsyncEx.AsyncContext.Run(
                () => GetAsync(ownerGuid));
        }

        /// <summary>
        /// Each token must match the owner's full name or visitor name, and results are ordered by
        /// FullName. Because VisitorName is evaluated per owner per token, each match can trigger a
        /// visitor lookup. Returns null on cancellation and an empty list on other errors.
        /// </summary>
        public static async Task<List<OwnerBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor(nameof(GetAllAsync));
            try
            {
                // A null search becomes empty, so SplitString always gets a string.
                if (string.IsNullOrEmpty(search)) { search = ""; }
                token.Token.ThrowIfCancellationRequested();
                List<OwnerBusiness> ret = null;
                ret = await ClsCache.StaticCache.CacheRepository.IOwner.GetAllAsync();
                // The status filter runs before the text tokens, so tokens only narrow the active
                // owners in the default case.
                if (!getStatusFalse)
                    ret = ret?.Where(x => x.Status).ToList();
                List<string> textSplit = PacketParser.Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                if (textSplit?.Count > 0)
                {
                    foreach (string textItem in textSplit)
                    {
                        // Cancellation is checked between tokens, so a long search stops at the
                        // next token boundary.
                        token.Token.ThrowIfCancellationRequested();
                        if (!string.IsNullOrEmpty(textItem) && textItem.Trim() != "")
                        {
                            token.Token.ThrowIfCancellationRequested();
                            // Each pass materialises with ToList, so the next token filters the
                            // already narrowed list. With search "Ali Reza", an owner must contain
                            // "Ali" and also "Reza" in FullName or VisitorName, though each token
                            // may match a different field.
                            ret = ret.Where(x =>
                            x.FullName.Contains(textItem) ||
                            x.VisitorName.Contains(textItem)
                            ).ToList();
                            token.Token.ThrowIfCancellationRequested();
                        }
                        token.Token.ThrowIfCancellationRequested();
                    }
                }
                token.Token.ThrowIfCancellationRequested();
                // With no usable tokens, a null list from the repository passes through and null
                // is returned.
                if (ret != null)
                {
                    // Ordering uses the default string comparer, which is culture-sensitive.
                    ret = (from o in ret orderby o.FullName select o).ToList();
                }
                token.Token.ThrowIfCancellationRequested();
                return ret;
            }
            catch (OperationCanceledException oce)
            {
                // Null here lets callers tell a cancelled search from an empty result, which comes
                // back as an empty list.
                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new List<OwnerBusiness>();
            }
            finally
            {
                // Disposed on every exit path, including both early returns from the catch blocks.
                monitor.Dispose();
            }
        }

    }
}
