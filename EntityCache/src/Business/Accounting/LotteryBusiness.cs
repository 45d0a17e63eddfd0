/*
 * Represents a record that links an order, a customer, a cashier and an optional PardakhtGuid to a
 * timestamp, a LotteryStatus and a description, and derives display text for its date, time and
 * status. Static methods read through the cache's LotteryRepository. A search overload filters a
 * list bounded by status, date range and customer using free-text terms in memory. Status changes
 * and removal run in the same owned-or-joined transaction pattern as the other business classes
 * and report failure in a ReturnedSaveFuncInfo instead of throwing.
 */
using EntityCache.Core;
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
    public class LotteryBusiness : Serializable<LotteryBusiness>, ILottery
    {
        /// <summary>
        ///     گوید لاتاری
        /// </summary>	
        public Guid Guid { get; set; }

        /// <summary>
        ///     گوید سفارش فروش تولیدی
        /// </summary>	
        public Guid OrderGuid { get; set; }

        /// <summary>
        ///     گوید طرف حساب
        /// </summary>	
        public Guid CusGuid { get; set; }

        /// <summary>
        ///     گوید کشیر
        /// </summary>	
        public Guid CashierGuid { get; set; }

        /// <summary>
        ///     گوید فاکتور فروش در صورت تسویه شدن
        /// </summary>	
        public Guid? PardakhtGuid { get; set; }

        /// <summary>
        ///     تاریخ محصول
        /// </summary>	
        public System.DateTime DateM { get; set; }

        /// <summary>
        ///     وضعیت
        /// </summary>	
        public LotteryStatus Status { get; set; }

        /// <summary>
        ///     توضیح
        /// </summary>	
        public string Description { get; set; }

        public string DateSh
        {
            get
            {
                // Recomputed on every read from DateM through Calendar.MiladiToShamsi. It is both
                // what searches match against and what search results are sorted by.
                return Calendar.MiladiToShamsi(DateM);
            }
        }

        public string StatusName
        {
            get
            {
                // Status searches match whatever text Utilities.GetDisplay returns for Status.
                return Utilities.GetDisplay(Status);
            }
        }

        public string Time
        {
            get
            {
                // ToLongTimeString uses the current culture, so the text a time search must match,
                // such as whether it has seconds or an AM/PM part, depends on the machine's
                // culture settings.
                return DateM.ToLongTimeString();
            }
        }

        public static async Task<List<LotteryBusiness>> GetAllAsync(LotteryStatus status, System.DateTime date1, System.DateTime date2, Guid cusGuid)
        {
            // Filtering by status, date range and customer happens entirely in the repository, and
            // exceptions are not caught here.
            return await ClsCache.StaticCache.CacheRepository.LotteryRepository.GetAllAsync(status, date1, date2, cusGuid);
        }

        /// <summary>
        /// Each non-blank term narrows the list, so a record must match every term. Cancellation
        /// gives null, and any other exception gives an empty list after logging.
        /// </summary>
        public static async Task<List<LotteryBusiness>> GetAllAsync(string search, CancellationTokenSource token, LotteryStatus status, System.DateTime date1, System.DateTime date2, Guid cusGuid)
        {
            var monitor = new PerfMonitor("GetAllAsync");
            try
            {
                if (string.IsNullOrEmpty(search))
                {
                    search = "";
                }

                token.Token.ThrowIfCancellationRequested();

                var items = await GetAllAsync(status, date1, date2, cusGuid);

                // Uses the same separators as the other searches, so a time typed as 10:30 becomes
                // the two terms 10 and 30. Each term must appear somewhere in the record's text,
                // not necessarily in the same field.
                var strings = Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");

                if (strings?.Count > 0)
                {
                    foreach (var item in strings)
                    {
                        token.Token.ThrowIfCancellationRequested();
                        if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                        {
                            token.Token.ThrowIfCancellationRequested();
                            // Each term must appear in the Shamsi date, the long time text, the
                            // status display name or the description. A null Description does not
                            // match.
                            items = items.Where(x => x.DateSh.Contains(item) || x.Time.Contains(item) || x.StatusName.Contains(item) || (x.Description?.Contains(item) ?? false))?.ToList();
                            token.Token.ThrowIfCancellationRequested();
                        }
                        token.Token.ThrowIfCancellationRequested();
                    }
                }

                token.Token.ThrowIfCancellationRequested();
                // Sorts on the DateSh text rather than on DateM. OrderBy is stable, so records
                // with equal text keep the repository's order.
                items = items?.OrderBy(o => o.DateSh)?.ToList();
                token.Token.ThrowIfCancellationRequested();
                return items;
            }
            catch (OperationCanceledException)
            {
                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new List<LotteryBusiness>();
            }
            finally
            {
                monitor.Dispose();
            }
        }

        public static async Task<ReturnedSaveFuncInfo> ChecngeStatusAsync(Guid guid, LotteryStatus status, short tryCount = 10, string tranName = "")
        {
            // With no tranName, this call opens, commits or rolls back its own transaction. With
            // one, it only takes part in the caller's transaction.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.LotteryRepository.ChecngeStatusAsync(guid, status, tryCount, tranName));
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
                    if (ClsCache.StaticCache != null && ClsCache.StaticCache.DatabaseManager != null)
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

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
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
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // An instance method: it removes the record identified by this object's Guid
                // through the repository's RemoveAsync, whereas KolBusiness.RemoveAsync only
                // changes status.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.LotteryRepository.RemoveAsync(Guid, tryCount, tranName));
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
                    if (ClsCache.StaticCache != null && ClsCache.StaticCache.DatabaseManager != null)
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

        public static async Task<LotteryBusiness> GetAsync(Guid guid)
        {
            // Returns the repository result unchanged, with no exception handling.
            return await ClsCache.StaticCache.CacheRepository.LotteryRepository.GetAsync(guid);
        }

        /// <summary>
        /// Defaults to the time the object is constructed. The setter can overwrite it.
        /// </summary>
        public System.DateTime Modified { get; set; } = System.DateTime.Now;

    }

}
