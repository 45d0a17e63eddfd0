/*
 * Represents one SIM card record with its owner and its Divar and Sheypoor usage data, and reaches
 * storage only through StaticCache.CacheRepository.ISimCard, whose calls almost every member
 * forwards unchanged. The write methods share one transaction pattern. An empty tranName makes the
 * method begin, commit or roll back its own transaction, while a given name joins the caller's
 * transaction. The owner and the token flags are looked up again on each read, with no caching.
 * GetAllAsync loads cards, filters them by status, token presence and search terms in that order,
 * and then sorts them by owner name.
 */
using static PacketParser.Entities.WebErrorLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;



using EntityCache.Core;

using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Advertise;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Advertise
{
    public class SimCardBusiness : ISimCard, IHasGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public DateTime DivarModified { get; set; }
        public DateTime SheypoorModified { get; set; }
        public DateTime NextUseDivar { get; set; }
        public DateTime NextUseSheypoor { get; set; }
        public bool isSheypoorBlocked { get; set; }
        public bool isSendDivarAdv { get; set; }
        public bool isSendSheypoorAdv { get; set; }
        /// <summary>
        /// Stored as an integer, so a leading zero is not kept; it is also the key for the token
        /// lookups in the Has*Token properties and for GetAsync(long).
        /// </summary>
        public Int64 Number { get; set; }
        public Guid OwnerGuid { get; set; }
        public int UseCount { get; set; }
        public bool Status { get; set; }
        public string Operator { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Calls OwnerBusiness.Get on every read, so OwnerName and each use of it in GetAllAsync's
        /// search and sort repeat the lookup.
        /// </summary>
        public OwnerBusiness Owner
        {
            get
            {
                return OwnerBusiness.Get(OwnerGuid);
            }
        }
        public string OwnerName
        {
            get
            {
                // Returns null if no owner is found for OwnerGuid.
                return Owner?.FullName;
            }
        }
        public bool IsChecked { get; set; }

        /// <summary>
        /// Forwards to the repository and returns its count unchanged.
        /// </summary>
        public static Task<int> DeleteCountAsync()
        {
            return StaticCache.CacheRepository.ISimCard.DeleteCountAsync();
        }

        /// <summary>
        /// With an empty tranName this call owns a new transaction named by a fresh Guid and ends
        /// it in finally. With a caller's name nothing is committed or rolled back here, so the
        /// caller must end that transaction. tryCount is passed through to the repository.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // The repository is called through its INoGuidRepository<SimCardBusiness>
                // interface, with this instance as the entity to save.
                ret.AddReturnedValue(await ((INoGuidRepository<SimCardBusiness>)StaticCache.CacheRepository.ISimCard).SaveAsync(this, tryCount, tranName));
            }
            catch (Exception exp)
            {
                // The exception is logged and added to ret instead of propagating, so the caller
                // always gets a ReturnedSaveFuncInfo, and the finally block chooses rollback or
                // commit from ret.HasError.
                ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            finally
            {
                if (autoTran)
                {
                    // If DatabaseManager is null the transaction is neither committed nor rolled
                    // back; otherwise the commit or rollback result is also added to ret.
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Same transaction handling as the single save; a null default tranName is treated like an
        /// empty one because both pass IsNullOrEmpty.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(List<SimCardBusiness> lst, short tryCount = 10, string tranName = null)
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // The whole list goes to the repository in one call under one transaction name, so
                // in auto mode every item shares the same commit or rollback.
                ret.AddReturnedValue(await StaticCache.CacheRepository.ISimCard.SaveAsync(lst, tryCount, tranName));
            }
            catch (Exception exp)
            {
                ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Used by GetAllAsync when no owner is given, to load cards without filtering by owner.
        /// </summary>
        public static Task<List<SimCardBusiness>> GetAllBySpAsync()
        {
            return StaticCache.CacheRepository.ISimCard.GetAllBySpAsync();
        }

        public static Task<bool> CheckNumberAsync(long number, Guid guid)
        {
            return StaticCache.CacheRepository.ISimCard.CheckNumberAsync(number, guid);
        }

        public static Task<bool> CheckUserNameAsync(string username, Guid guid)
        {
            return StaticCache.CacheRepository.ISimCard.CheckUserNameAsync(username, guid);
        }
        
        /// <summary>
        /// Changes the status by guid without loading the entity first, using the same own-or-join
        /// transaction handling as SaveAsync.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ISimCard.ChangeStatusAsync(guid, status, tryCount, tranName));
            }
            catch (Exception exp)
            {
                ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The expression is typed on the ISimCard interface and handed to the repository as it is.
        /// </summary>
        public static Task<List<SimCardBusiness>> GetSpecialAsync(System.Linq.Expressions.Expression<Func<ISimCard, bool>> where)
        {
            return StaticCache.CacheRepository.ISimCard.GetAllSpecialAsync(where);
        }
        /// <summary>
        /// Every limit and the IP are forwarded unchanged; how the number is chosen is left
        /// entirely to the repository.
        /// </summary>
        public static Task<Int64> GetNextSimCardNumberAsync(short advType, short maxDailyCountDivar, short maxDailyCountSheypoor, string IP, short maxMountlyCountDivar, short maxMountlyCountSheypoor, int maxAdvCountInIpInDayDivar, int maxAdvCountInIpInDaySheypoor)
        {
            return StaticCache.CacheRepository.ISimCard.GetNextNumberAsync(advType, maxDailyCountDivar, maxDailyCountSheypoor, IP, maxMountlyCountDivar, maxMountlyCountSheypoor, maxAdvCountInIpInDayDivar, maxAdvCountInIpInDaySheypoor);
        }
        public static Task<List<Int64>> GetSimCardsForSendAdvAsync()
        {
            return StaticCache.CacheRepository.ISimCard.GetSimCardsForSendAdvAsync();
        }
        
        public static Task<string> GetOwnerNameAsync(long simCardNumber)
        {
            return StaticCache.CacheRepository.ISimCard.GetOwnerNameAsync(simCardNumber);
        }

        /// <summary>
        /// AsyncContext.Run blocks the calling thread until the token lookup finishes. A missing
        /// token record, or a null or empty Token, gives false.
        /// </summary>
        public bool HasDivarToken
        {
            get
            {
                return !string.IsNullOrEmpty(Nito.AsyncEx.AsyncContext.Run(() => AdvTokensBusiness.GetToken(Number, AdvertiseType.Divar))?.Token ?? "");
            }
        }
        /// <summary>
        /// Same blocking lookup as HasDivarToken, for the DivarChat advertise type.
        /// </summary>
        public bool HasDivarChatToken
        {
            get
            {
                return !string.IsNullOrEmpty(Nito.AsyncEx.AsyncContext.Run(() => AdvTokensBusiness.GetToken(Number, AdvertiseType.DivarChat))?.Token ?? "");
            }
        }

        /// <summary>
        /// Same blocking lookup as HasDivarToken, for the Sheypoor advertise type.
        /// </summary>
        public bool HasSheypoorToken
        {
            get
            {
                return !string.IsNullOrEmpty(Nito.AsyncEx.AsyncContext.Run(() => AdvTokensBusiness.GetToken(Number, AdvertiseType.Sheypoor))?.Token ?? "");
            }
        }

        public static Task<List<SimCardBusiness>> GetAllAsync(Guid OwnerGuid)
        {
            return StaticCache.CacheRepository.ISimCard.GetAllAsync(OwnerGuid);
        }
        /// <summary>
        /// Looks up by Guid through the IRepository&lt;SimCardBusiness&gt; interface; the overload
        /// below looks up by card number instead.
        /// </summary>
        public static Task<SimCardBusiness> GetAsync(Guid guid)
        {
            return ((IRepository<SimCardBusiness>)StaticCache.CacheRepository.ISimCard).GetAsync(guid);
        }
        public static Task<SimCardBusiness> GetAsync(long number)
        {
            return StaticCache.CacheRepository.ISimCard.GetAsync(number);
        }
        /// <summary>
        /// For each token flag, 0 keeps only cards that have that token, 1 keeps only cards without
        /// it, and any other value (default 2) skips that filter. Cards with Status false are
        /// dropped unless getStatusFalse is true. Returns null when cancelled and an empty list
        /// after any other error.
        /// </summary>
        public static async Task<List<SimCardBusiness>> GetAllAsync(string search, Guid ownerGuid, CancellationTokenSource token, short divarToken = 2, short divarChatToken = 2, short sheypoorToken = 2, bool getStatusFalse = false)
        {
            using (new PerfMonitor("GetAllAsync"))
            {
                try
                {
                    // A null search becomes empty so that the split below gets a non-null string.
                    if (string.IsNullOrEmpty(search))
                        search = "";
                    // Checks the caller-supplied source before any work and again after each
                    // step. If a step observes the cancellation as OperationCanceledException, the
                    // method returns null rather than an empty list.
                    token.Token.ThrowIfCancellationRequested();
                    // Guid.Empty means no owner filter: all cards come from GetAllBySpAsync.
                    var ret = ownerGuid == Guid.Empty ? await GetAllBySpAsync() : await GetAllAsync(ownerGuid);
                    if (!getStatusFalse)
                        ret = ret?.Where(x => x.Status).ToList();
                    // The token filters are applied one after another, so they combine as AND. For
                    // example, divarToken 0 with sheypoorToken 1 keeps only cards that have a
                    // Divar token and lack a Sheypoor token. Each filter runs a blocking token
                    // lookup for every remaining card.
                    switch (divarToken)
                    {
                        case 0:
                            ret = ret?.Where(q => q.HasDivarToken).ToList();
                            break;
                        case 1:
                            ret = ret?.Where(q => !q.HasDivarToken).ToList();
                            break;
                    }
                    switch (divarChatToken)
                    {
                        case 0:
                            ret = ret?.Where(q => q.HasDivarChatToken).ToList();
                            break;
                        case 1:
                            ret = ret?.Where(q => !q.HasDivarChatToken).ToList();
                            break;
                    }
                    switch (sheypoorToken)
                    {
                        case 0:
                            ret = ret?.Where(q => q.HasSheypoorToken).ToList();
                            break;
                        case 1:
                            ret = ret?.Where(q => !q.HasSheypoorToken).ToList();
                            break;
                    }
                    // The second argument lists whitespace, slash, bracket and punctuation
                    // characters. The pieces returned are the search terms, and empty or
                    // whitespace-only pieces are skipped below.
                    var arr = PacketParser.Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                    if (arr?.Count > 0)
                    {
                        foreach (var item in arr)
                        {
                            token.Token.ThrowIfCancellationRequested();
                            if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                            {
                                token.Token.ThrowIfCancellationRequested();
                                // Every term must match (AND across terms), but a term may match
                                // any one of the number, owner name or operator. The number is
                                // prefixed with "0" because it is stored as an integer and loses
                                // its leading zero; for example 9121234567 is searched as
                                // "09121234567", so typing "0912" finds it. Contains is
                                // case-sensitive; a null OwnerName or Operator does not match.
                                ret = ret.Where(x =>
                                {
                                    return ("0" + x.Number.ToString()).Contains(item) || (x.OwnerName?.Contains(item) ?? false) || (x.Operator?.Contains(item) ?? false);
                                })?.ToList();
                                token.Token.ThrowIfCancellationRequested();
                            }
                            token.Token.ThrowIfCancellationRequested();
                        }
                    }
                    token.Token.ThrowIfCancellationRequested();
                    // Sorts ascending by owner name with the default string comparer, so cards
                    // without an owner name come first.
                    ret = ret.OrderBy(o => o.OwnerName)?.ToList();
                    token.Token.ThrowIfCancellationRequested();
                    return ret;
                }
                catch (OperationCanceledException)
                {
                    // Cancellation ends with null rather than an empty list, so callers can tell a
                    // cancelled search from one that matched nothing.
                    return null;
                }
                catch (Exception exp)
                {
                    // Any other failure is logged and turned into an empty list, so an error looks
                    // the same as no match.
                    ErrorLogInstance.StartLog(exp);
                    return new List<SimCardBusiness>();
                }
            }
        }

        /// <summary>
        /// Passes state to the repository in a single call for all cards, under the same
        /// own-or-join transaction handling as SaveAsync.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> UpdateAllSheypoorBlocks(bool state, Int16 tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ISimCard.UpdateAllSheypoorBlocks(state, tryCount, tranName));
            }
            catch (Exception exp)
            {
                ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

    }

}
