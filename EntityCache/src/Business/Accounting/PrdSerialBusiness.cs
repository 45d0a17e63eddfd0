/*
 * Models a product serial record that ties a serial and warranty code to a product, a document
 * detail, an order and a date range, and passes its reads and writes through to the cache
 * repository's serial store. The async reads return repository tasks, and Get and GetAll run them
 * synchronously through AsyncContext.Run. The four write methods share one pattern: open a
 * transaction under a fresh Guid name unless the caller passes one, collect the repository result
 * or any exception in a ReturnedSaveFuncInfo, then roll back or commit only a transaction they
 * opened themselves. The search overload loads every serial and narrows it word by word.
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
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    public class PrdSerialBusiness : Serializable<PrdSerialBusiness>, IPrdSerial, IHasGuid
    {
        /// <summary>
        /// Each new instance gets its own Guid unless the property is set afterwards.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public Guid PrdGuid { get; set; }
        /// <summary>
        /// Modified, StartDate and EndDate start as the local clock time at construction.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
        public string Serial { get; set; } = "";
        public string GarrantyCode { get; set; } = "";
        public Document DetailType { get; set; }
        public Guid DetailGuid { get; set; }
        public Guid RefrencedGuid { get; set; }
        public Guid OrderGuid { get; set; }
        public Guid TypeGuid { get; set; }
        public DateTime StartDate { get; set; } = DateTime.Now;
        public DateTime EndDate { get; set; } = DateTime.Now;
        public string Description { get; set; } = "";
        public bool Sms { get; set; }
        public string SmsMob { get; set; }
        public bool IsKhoroj { get; set; }

        /// <summary>
        /// Looks the product up in the product cache on every read and gives "" when no product
        /// matches PrdGuid; JsonIgnore keeps this derived value out of serialized output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string PrdName => ProductCompactBusiness.Get(PrdGuid)?.Name ?? "";

        /// <summary>
        /// The code is turned into a string, and a missing product gives "". Sorting in the search
        /// method uses this string, so "10" comes before "9".
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string PrdCode => (ProductCompactBusiness.Get(PrdGuid)?.Code)?.ToString() ?? "";

        /// <summary>
        /// Both Shamsi date strings are recomputed from the stored dates on each read and are not
        /// serialized.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string StartDateSh => Calendar.MiladiToShamsi(StartDate);

        [Newtonsoft.Json.JsonIgnore]
        public string EndDateSh => Calendar.MiladiToShamsi(EndDate);


        public static Task<PrdSerialBusiness> GetAsync(string serialNumber)
        {
            return StaticCache.CacheRepository.IPrdSerial.GetAsync(serialNumber);
        }

        /// <summary>
        /// Blocks the caller until GetAsync completes, running it inside an AsyncContext.
        /// </summary>
        public static PrdSerialBusiness Get(string serialNumber)
        {
            return AsyncContext.Run(() => GetAsync(serialNumber));
        }


        public static Task<List<PrdSerialBusiness>> GetAllAsync(Guid orderDetailGuid, Document orderType)
        {
            return StaticCache.CacheRepository.IPrdSerial.GetAllAsync(orderDetailGuid, orderType);
        }

        /// <summary>
        /// The cast selects the parameterless GetAllAsync of INoGuidRepository, which returns every
        /// serial; the search method filters that full list.
        /// </summary>
        public static Task<List<PrdSerialBusiness>> GetAllAsync()
        {
            return ((INoGuidRepository<PrdSerialBusiness>)StaticCache.CacheRepository.IPrdSerial).GetAllAsync();
        }

        public static async Task<IEnumerable<PrdSerialBusiness>> GetAllAsync(Guid prdguid)
        {
            return await StaticCache.CacheRepository.IPrdSerial.GetAllAsync(prdguid);
        }

        /// <summary>
        /// This overload returns all records for a serial, while GetAsync(string) returns a single
        /// record.
        /// </summary>
        public static async Task<IEnumerable<PrdSerialBusiness>> GetAllAsync(string serial)
        {
            return await StaticCache.CacheRepository.IPrdSerial.GetAllAsync(serial);
        }

        /// <summary>
        /// When tranName is empty, a Guid string names a new transaction that this method begins
        /// and then commits or rolls back in finally depending on ret.HasError. When the caller
        /// passes a name, no begin, commit or rollback runs here, so the caller decides the
        /// outcome. Exceptions are logged and added to ret instead of being thrown.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName); if (autoTran) { tranName = Guid.NewGuid().ToString(); }
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "RemoveAsync");
                ret.AddReturnedValue(await StaticCache.CacheRepository.IPrdSerial.RemoveAsync(guid, tryCount, tranName));
            }
            catch (Exception c)
            {
                WebErrorLog.ErrorLogInstance.StartLog(c);
                ret.AddReturnedValue(c);
            }
            finally
            {
                // The rollback or commit result is added to ret as well, so the caller sees
                // failures from closing the transaction too.
                if (autoTran)
                    if (ret.HasError) ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }

        /// <summary>
        /// Follows the same transaction pattern as RemoveAsync, deleting by order Guid.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveByOrderGuidAsync(Guid orderGuid, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName); if (autoTran) { tranName = Guid.NewGuid().ToString(); }
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "RemoveByOrderGuidAsync");
                ret.AddReturnedValue(await StaticCache.CacheRepository.IPrdSerial.RemoveByOrderGuidAsync(orderGuid, tryCount, tranName));
            }
            catch (Exception c)
            {
                WebErrorLog.ErrorLogInstance.StartLog(c);
                ret.AddReturnedValue(c);
            }
            finally
            {
                if (autoTran)
                    if (ret.HasError) ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }

        /// <summary>
        /// Follows the same transaction pattern, deleting every serial stored for one product Guid.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveByPrdGuidAsync(Guid prdGuid, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName); if (autoTran) { tranName = Guid.NewGuid().ToString(); }
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "RemoveByPrdGuidAsync");
                ret.AddReturnedValue(await StaticCache.CacheRepository.IPrdSerial.RemoveByPrdGuidAsync(prdGuid, tryCount, tranName));
            }
            catch (Exception c)
            {
                WebErrorLog.ErrorLogInstance.StartLog(c);
                ret.AddReturnedValue(c);
            }
            finally
            {
                if (autoTran)
                    if (ret.HasError) ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }

        /// <summary>
        /// Saves the whole list under one transaction, so with an auto transaction an error that
        /// sets HasError rolls back the entire batch.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<PrdSerialBusiness> list, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName); if (autoTran) { tranName = Guid.NewGuid().ToString(); }
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "SaveRangeAsync");
                ret.AddReturnedValue(await StaticCache.CacheRepository.IPrdSerial.SaveRangeAsync(list, tryCount, tranName));
            }
            catch (Exception c)
            {
                WebErrorLog.ErrorLogInstance.StartLog(c);
                ret.AddReturnedValue(c);
            }
            finally
            {
                if (autoTran)
                    if (ret.HasError) ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }

        /// <summary>
        /// Not serialized and not used by any code here.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsChecked { get; set; }


        /// <summary>
        /// Synchronous wrapper; it returns null in the same cases as the async search.
        /// </summary>
        public static List<PrdSerialBusiness> GetAll(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            return AsyncContext.Run(() => GetAllAsync(search, token, getStatusFalse));
        }

        /// <summary>
        /// Null or empty search becomes "", so no words are produced and every serial comes back
        /// sorted by product code.
        /// </summary>
        public static async Task<List<PrdSerialBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            using (var p = new PerfMonitor(nameof(GetAllAsync)))
                try
                {
                    if (String.IsNullOrEmpty(search)) search = "";
                    // Each call checks the passed token source, so a cancelled request throws
                    // OperationCanceledException and the method returns null.
                    token.Token.ThrowIfCancellationRequested();
                    var items = await GetAllAsync();

                    // The second argument lists the characters treated as word separators.
                    var words = Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");

                    // A null word list skips filtering entirely.
                    if (words?.Count > 0)
                        foreach (var item in words)
                        {
                            token.Token.ThrowIfCancellationRequested();
                            // Blank words are skipped so that they do not narrow the list.
                            if (
                                (!String.IsNullOrEmpty(item) && item.Trim() != "")
                            )
                            {
                                token.Token.ThrowIfCancellationRequested();
                                // Each word filters the result of the previous word, so words are
                                // ANDed. For example, "AB 12" keeps a serial only if some field
                                // contains "AB" and some field contains "12". Contains is
                                // case-sensitive, and PrdCode and PrdName each do a cache lookup
                                // per item for every word.
                                items = items.Where(x => x.PrdCode.ToString().Contains(item)
                                || x.PrdName.ToString().Contains(item)
                                || x.Serial.ToString().Contains(item)
                                || x.GarrantyCode.ToString().Contains(item)
                                ).ToList();

                                token.Token.ThrowIfCancellationRequested();
                            }

                            token.Token.ThrowIfCancellationRequested();
                        }


                    token.Token.ThrowIfCancellationRequested();

                    // Sorts by the string form of the product code after filtering; items missing
                    // a product have "" and sort first.
                    items = items?.OrderBy(o => o.PrdCode).ToList();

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
                    return null;
                }
        }

    }

}
