/*
 * Holds one ledger row with debit, credit, quantity, document type and several account Guids, and
 * exposes read-only display strings built from those values. It also provides static methods that
 * read and write such rows through ClsCache.StaticCache.CacheRepository.IGardeshTafil. Writes run
 * inside a named DatabaseManager transaction: the method opens its own transaction unless the
 * caller passes a tranName, and then commits or rolls back according to
 * ReturnedSaveFuncInfo.HasError. EnAsType and AsTypeEnum are both derived from AsType, so AsType
 * is the only document-type value that has to be set.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace EntityCache.Business
{
    public class GardeshTafsilBusiness : PacketParser.Entities.Serializable<GardeshTafsilBusiness>, IGardeshTafsil, IHasGuid
    {
        /// <summary>
        /// Has a single slot, so SaveRangeAsync calls run one at a time across every instance and
        /// thread. KeepRangeAsync does not take it.
        /// </summary>
        private static SemaphoreSlim _databaseSemaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Both defaults are assigned when the object is constructed, so a deserialized row keeps
        /// them only if the JSON leaves these fields out.
        /// </summary>
        public DateTime Date { get; set; } = DateTime.Now;
        public Guid Guid { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Recomputed from Date on every read, so any value written here is discarded.
        /// </summary>
        public string DateSh
        {
            get
            {
                return Calendar.MiladiToShamsi(Date);
            }
            set { } //Don't Remove This Line, Json Needs This Line
        }

        public Guid DepotGuid { get; set; }
        public string Description { get; set; }
        public Guid AsGuid { get; set; } // کد فرعی سند (کد فاکتور بنا به نوع تعیین می شود)

        private short asType; // نوع سند{0:سند دستی،1:فاکتورخرید،2:فاکتورفروش،3:واگذاری نقطه کالا،4:وصول چک،234:صدور چک،40:رسید،41:مرجوعی خرید،13:مرجوعی فروش،35:فاکتور فروش چین،15:کسر از حقوق،195:فاکتور امانی،Migration:1200,...}
        private DocumentDet asTypeEnum; // نوع سند{0:سند دستی،1:فاکتورخرید،2:فاکتورفروش،3:واگذاری نقطه کالا،4:وصول چک،234:صدور چک،40:رسید،41:مرجوعی خرید،13:مرجوعی فروش،35:فاکتور فروش چین،15:کسر از حقوق،195:فاکتور امانی،Migration:1200,...}
        /// <summary>
        /// Used only as context text in error logs, with "" substituted when it is null.
        /// </summary>
        private string TranName { get; set; }
        /// <summary>
        /// Backing value for the document type; EnAsType and AsTypeEnum both read it on each
        /// access.
        /// </summary>
        public short AsType
        {
            get
            {
                try
                {
                    if (asType == 0 && asType != 0)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(string.Format("documentDet not defined! value:{0}", asType), TranName??"");
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, TranName ?? "");
                }

                return asType;
            }
            set
            {
                asType = value;
            }
        }

        /// <summary>
        /// Reduces a long AsType code to a short Document value. If AsType is above 99, its first
        /// two digits are kept, so 234 gives 23 and 1200 gives 12. If that result is still above
        /// 90, the second character of the original number is used instead, so 95 gives 5. If
        /// parsing throws, the exception is logged and Document.None is returned.
        /// </summary>
        public Document EnAsType
        {
            get
            {
                try
                {

                    short val = AsType;
                    if (AsType > 99)
                    {
                        val = short.Parse(AsType.ToString().Substring(0, 2));
                    }
                    if (val > 90)
                    {
                        val = short.Parse(AsType.ToString().Substring(1, 1));
                    }
                    return (Document)val;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, TranName ?? "");
                    return Document.None;
                }
            }
            set { } //Don't Remove This Line, Json Needs This Line
        }

        /// <summary>
        /// The getter overwrites the cached asTypeEnum whenever its numeric value differs from
        /// AsType. So a value set here survives only if it equals (DocumentDet)AsType; otherwise
        /// the next read returns the cast of AsType.
        /// </summary>
        public DocumentDet AsTypeEnum
        {
            get
            {
                try
                {
                    if ((short)asTypeEnum != AsType)
                    {
                        asTypeEnum = (DocumentDet)AsType;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, TranName ?? "");
                }
                return asTypeEnum;
            }
            set
            {
                asTypeEnum = value;
            }
        }

        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public int SanadNO { get; set; }
        public int SanadSt { get; set; }
        public string Serial { get; set; }
        public decimal Price { get; set; }

        public decimal Discount { get; set; }

        public float DiscountPercent { get; }
        public int Id2 { get; set; } // کدفرعی طرف حساب ( به جزء فاکتورهای خرید و فروش , سایر فاکتورها که در سند تنظیم می شوند تعیین می شود )


        public float QT { get; set; }

        public float QT2 { get; set; }

        public decimal Bazaryab { get; set; }

        public Guid VGuid { get; set; }
        public Guid PrdGuid { get; set; }
        public Guid TypeGuid { get; set; }
        public string SanadDesc { get; set; }
        public DateTime DateMoaser { get; set; }

        public string DateMoaserSh { get; set; }
        public decimal Rem { get; set; } // مانده
        public Guid DecimalGuid { get; set; }
        public string RowDesc { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid KolGuid { get; set; }
        public Guid UGuid { get; set; }
        public string Tashkhis { get; set; } // تشخیص نهایی برای فاکتورهای خرید و فروش یا سایر فاکتورها
        public string TafsilItemName { get; }
        public DateTime Modified { get; set; }
        public bool IsChecked { get; set; }



        /// <summary>
        /// Calls ProductCompactBusiness.Get(PrdGuid) on every access and never caches the result,
        /// so DescForDisplay and vahedForDisplay each trigger fresh lookups.
        /// </summary>
        public ProductCompactBusiness PrdInfo { get => ProductCompactBusiness.Get(PrdGuid); set { } }

        [JsonIgnore]
        public string RowSumForDisplay
        {
            // Shows the absolute net amount, so Debit 1500 with Credit 200 displays 1,300. N0
            // rounds to whole numbers and uses the current culture's group separator.
            get { return Math.Abs(Credit - Debit).ToString("N0"); }
            set { } //Don't Remove This Line, Json Needs This Line
        }


        [JsonIgnore]
        public string vahedForDisplay
        {
            get
            {
                return PrdInfo?.VahedName ?? "";
            }
            set { } //Don't Remove This Line, Json Needs This Line
        }


        [JsonIgnore]
        public string DescForDisplay
        {
            get
            {
                // The monitor is disposed in the finally block, so timing ends on both the normal
                // path and the exception path.
                var monitor = new PerfMonitor("DescForDisplay");
                // Records how far the product branch got, so the error log can show which step
                // threw.
                short linex = 0;
                try
                {

                    // A row with product info gets the document display name, Id2, product name
                    // and code, then RowDesc. Without product info, a Document.Arz row gets a
                    // fixed text, and any other row gets the display name, Id2 and RowDesc.
                    if (PrdInfo != null)
                    {
                        linex = 1;
                        var name = PrdInfo?.Name??"";
                        linex = 2;
                        var code = PrdInfo?.Code.ToString()??"";
                        linex = 3;
                        return $"{EnAsType.GetDisplay()} ( {Id2} )  ( {name} - {code} ) {RowDesc}";
                    }
                    else
                    {
                        if (EnAsType == Document.Arz)
                            return $"مانده از قبل (-)";
                        else
                            return $"{EnAsType.GetDisplay()} ( { Id2} ) {RowDesc}";
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"Has Line Error {linex}", TranName ?? "");
                    // On any exception the display text is null rather than an empty string.
                    return null;
                }
                finally
                {
                    monitor.Dispose();
                }
            }
            set { } //Don't Remove This Line, Json Needs This Line
        }

        [JsonIgnore]
        public string CreditForDisplay
        {
            get
            {
                return Credit.ToString("N0");

            }
            set { } //Don't Remove This Line, Json Needs This Line
        }

        [JsonIgnore]
        public string DebitForDisplay
        {
            get
            {
                return Debit.ToString("N0");
            }
            set { } //Don't Remove This Line, Json Needs This Line
        }

        [JsonIgnore]
        public string DiscountForDisplay
        {
            get
            {
                return Discount.ToString("N0");
            }
            set { } //Don't Remove This Line, Json Needs This Line
        }

        [JsonIgnore]
        public string PriceForDisplay
        {
            get
            {
                return Price.ToString("N0");
            }
            set { } //Don't Remove This Line, Json Needs This Line
        }


        [JsonIgnore]
        public string RemForDisplay
        {
            get
            {
                // Shows the magnitude of the balance only, so a Rem of -2500 displays as 2,500 and
                // the sign is lost.
                decimal rem = Rem;
                if (rem < 0m)
                {
                    rem *= decimal.MinusOne;
                }
                return rem.ToString("N0");
            }
            set { } //Don't Remove This Line, Json Needs This Line
        }
        public decimal Sood { get; set; }

        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<GardeshTafsilBusiness> hesabItem1, List<WebHesabTree> hesabs, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            var line = 0;
            // An empty tranName means this call owns the transaction. It creates a Guid-named
            // transaction, then commits or rolls it back in finally. A caller-supplied name leaves
            // commit and rollback to the caller.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            var monitor = new PerfMonitor("SaveRangeAsync");
            try
            {
                line = 1;

                // Waited on inside the try, so every early return still passes through finally and
                // releases the semaphore.
                await _databaseSemaphore.WaitAsync();




                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);



                // Cancellation is checked only here, after the transaction begins. Returning with
                // an error makes finally roll back an owned transaction.
                if (token.IsCancellationRequested)
                    return ret.AddError("TokenCanceled");
                line = 2;

                // Collects the distinct, non-empty TafsilGuid values of the incoming rows. If
                // hesabItem1 is null, this line throws, and the catch logs the exception and
                // records it as an error.
                var tafsils = hesabItem1.Select(p => p.TafsilGuid)?.Distinct()?.Where(p => p != Guid.Empty);
                
                // Deletes every stored row for those detail accounts before saving, so the call
                // replaces each account's rows rather than appending to them. This delete passes a
                // fixed count of 10, not tryCount.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IGardeshTafil.DeleteRangeAsync(null, null, tafsils, 10, tranName, token));
                if (ret.HasError)
                    return ret;
                line = 6;

                // Runs only if the delete reported no error, so a failed delete never leaves a
                // partial save in the same transaction.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IGardeshTafil.SaveRangeAsync(hesabItem1, tryCount, tranName, token));
                if (ret.HasError)
                    return ret;
                line = 8;
            }
            catch (Exception ex)
            {
                // The log records the last step reached and whether the DatabaseManager was null,
                // to tell a missing cache apart from a repository failure.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}//ClsCache.StaticCache.DatabaseManager is null{(ClsCache.StaticCache?.DatabaseManager == null)}");
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    // Commit or rollback is skipped when the DatabaseManager is missing; any
                    // exception it caused was already recorded in the catch.
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
                _databaseSemaphore.Release();
                monitor.Dispose();
            }
            return ret;
        }
        /// <summary>
        /// Uses the same owned-transaction rule as SaveRangeAsync but takes no semaphore and no
        /// cancellation token. The guids are passed straight to the repository's KeepRangeAsync.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> guids, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            int line = 0;
            try
            {
                line = 1;
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                line = 2;
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IGardeshTafil.KeepRangeAsync(guids, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}//ClsCache.StaticCache.DatabaseManager is null:{ClsCache.StaticCache?.DatabaseManager == null}");
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;

        }


        /// <summary>
        /// Blocks the calling thread until GetAsync finishes, running it inside its own
        /// AsyncContext. DalTurnover.Get uses the same pattern.
        /// </summary>
        public static List<GardeshTafsilBusiness> Get(Guid tafsilGuid, DateTime? Date1 = null, DateTime? Date2 = null, Guid? moeinGuid = null, Guid? kolGuid = null)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAsync(tafsilGuid, Date1, Date2, moeinGuid, kolGuid));
        }

        /// <summary>
        /// Passes every filter unchanged to the repository; null dates and Guids are sent through
        /// as null.
        /// </summary>
        public static async Task<List<GardeshTafsilBusiness>> GetAsync(Guid tafsilGuid, DateTime? Date1 = null, DateTime? Date2 = null, Guid? moeinGuid = null, Guid? kolGuid = null)
        {
            return await ClsCache.StaticCache.CacheRepository.IGardeshTafil.GetAsync(tafsilGuid, Date1, Date2, moeinGuid, kolGuid);
        }
        public static async Task<List<GardeshTafsilBusiness>> GetFromVSanadDetAsync(List<Guid> listTafsilGuid, int top, DateTime? Date1 = null, DateTime? Date2 = null, List<Guid> listMoeinGuid = null, Guid? kolGuid = null)
        {
            try
            {
                // List.Remove drops only the first Guid.Empty and changes the caller's own list. A
                // null listTafsilGuid throws here, and the catch turns that into an empty result.
                listTafsilGuid.Remove(Guid.Empty);
                listMoeinGuid?.Remove(Guid.Empty);


                return await ClsCache.StaticCache.CacheRepository.IGardeshTafil.GetFromVSanadDetAsync(listTafsilGuid, top, Date1, Date2, listMoeinGuid, kolGuid);
            }
            catch (Exception ex)
            {
                // Any failure is logged and returns an empty list, which looks the same to the
                // caller as a query that found no rows.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new List<GardeshTafsilBusiness>();
            }
        }
    }
}
