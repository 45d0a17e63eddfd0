/*
 * Holds one product's compact record from the cache repository and turns its stored prices,
 * discount and stock into display strings, price levels and order figures. Fields such as prices,
 * units and stock are set on the record itself. Most descriptive values are forwarded from a full
 * product that FullProductBusiness loads on first read and keeps until SetFullProductNull. Pricing
 * goes from SellPrice or GetPriceLevel through GetPriceQt into Sell, which maps a level to a
 * stored price, and DiscountPrice scales that price by Discount_Percent. The order attached by the
 * GetAsync lookups sets the price level and the lines summed for display; without an order, a site
 * default level cached in static fields by UpdateCach is used. Static members wrap repository
 * calls, many with a blocking twin built on AsyncContext.Run, and GetFromWebService pulls the
 * products named in the custom special lists into the local store.
 */
using EntityCache.Core;
using EntityCache.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using Nito.AsyncEx;
using PacketParser.Entities;
using EntityCache.Business.Accounting;
using PacketParser;
using EntityCache.Entities.Accounting;
using Newtonsoft.Json;
using EntityCache.WebService.Repository.Files;
using PacketParser.EventArgs;
using System.Net.Http;

namespace EntityCache.Business
{
    /// <summary>
    /// The Guid property is the key for the full-product load, the Anbar relation queries,
    /// last-price lookups and matching against order lines, so a record with Guid.Empty resolves
    /// none of these.
    /// </summary>
    public class ProductCompactBusiness : Serializable<ProductCompactBusiness>, IProductCompact, IHasGuid
    {
        /// <summary>
        /// Cache behind FullProductBusiness. Null means not loaded yet or cleared by
        /// SetFullProductNull, and the next forwarded read queries ProductBusiness.Get again.
        /// </summary>
        ProductBusiness _productBusiness;
        #region Properties
        /// <summary>
        /// Identity of the product. It is compared with ProductGuid on the order's ListKala lines
        /// and passed to ProductBusiness.Get, LastPriceBusiness.Get and the Anbar relation
        /// repository.
        /// </summary>
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// GetSpecialPrdAsync selects products on this flag.
        /// </summary>
        public bool Special { get; set; }
        /// <summary>
        /// GetSpecialProductGrpAsync keeps only products whose Status is true. ChangeStatusAsync
        /// writes the value to the repository, not to this object.
        /// </summary>
        public bool Status { get; set; }
        public long Code { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Base discount percent. Discount_Percent multiplies it by a per-level factor from the
        /// settings and returns 0 when it is zero or negative. IsDiscount and
        /// GetProductDiscountedAsync also test it for being positive.
        /// </summary>
        public float DiscountPercent { get; set; }
        public string IdProduct { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Built from Pic, so a product without a picture name gets the URL of the placeholder
        /// file.
        /// </summary>
        public string PicUrlPath
        {
            get { return clsFileInfo.GetUrl(FileManagement_Parts.ProductPics, Pic, ClsCache.StaticCache); }
        }
        public string OrderQuantityString
        {
            get
            {
                // Sums the quantities of every order line for this product and shows the decimal
                // point as "/". Without an order or lines, the result is an empty string.
                var lst = order?.ListKala?.Where(p => p != null && p.ProductGuid == Guid);
                // The nullable Sum skips null quantities, and an order whose lines hold none of
                // this product sums to 0, so the text is "0" rather than empty. With lines of 1.5
                // and 2 the sum is 3.5 and the text "3/5", in a culture whose decimal point is
                // ".".
                var sum = lst?.Sum(p => p?.Quantity);
                return sum?.ToString()?.Replace(".", "/") ?? "";
            }
        }

        /// <summary>
        /// Only the first matching line's PriceString is shown, even when several lines hold the
        /// product.
        /// </summary>
        public string OrderPriceString
        {
            get
            {
                // This matches the line's ProductGuid against the product Guid, like
                // OrderQuantityString.
                return order?.ListKala?.FirstOrDefault(p => p?.ProductGuid == Guid)?.PriceString ?? "";
            }
        }

        /// <summary>
        /// Backing value, already passed through FixString. It may be empty, and the getter then
        /// substitutes the placeholder name.
        /// </summary>
        string _pic;
        public string Pic
        {
            get
            {
                try
                {
                    // An empty picture name maps to a placeholder file name, so URL and path
                    // builders always get a name.
                    if (string.IsNullOrEmpty(_pic))
                        return "NoImagePrd.png";
                    return _pic;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex); return null;

                }
            }
            set
            {
                // The stored name is the FixString form of the assigned value, so reading Pic can
                // give a different string than the one set.
                _pic = PacketParser.Text.FixString(value);

            }
        }

        public string PicFullPath
        {
            get
            {
                try
                {
                    // AsyncContext.Run blocks the calling thread until the path lookup finishes,
                    // so every read of this property waits on the file-management call.
                    var path = AsyncContext.Run(() => clsFileInfo.GetFilePathAsync(FileManagement_Parts.ProductPics, Pic, ClsCache.StaticCache));
                    // When the local file is missing and the source is not webService, the URL is
                    // returned instead. The webService source returns the local path even if it
                    // does not exist.
                    if (!System.IO.File.Exists(path) && ClsCache.StaticCache.Source != ENSource.webService)
                        return clsFileInfo.GetUrl(FileManagement_Parts.ProductPics, Pic, ClsCache.StaticCache);
                    return path;
                }
                catch (Exception ex)
                {
                    // Any failure in the lookup or the existence check is logged and gives an
                    // empty string, not null.
                    WebErrorLog.ErrorLogInstance.StartLog(ex); return "";

                }
            }
        }

        public List<string> ImageListData { get; set; }

        private string TranName { get; set; }

        #region Sell
        /// <summary>
        /// Sell1 to Sell8 are the stored prices per level, and each SellNQt is the quantity at
        /// which tier N starts. GetPriceQt compares the order quantity with Sell2Qt to Sell8Qt, and
        /// a threshold of 0 turns that tier off. Sell1Qt is only read by GetPriceLevel's all-zero
        /// test.
        /// </summary>
        public decimal Sell1 { get; set; }
        public float Sell1Qt { get; set; }
        public decimal Sell2 { get; set; }
        public float Sell2Qt { get; set; }
        public decimal Sell3 { get; set; }
        public float Sell3Qt { get; set; }
        public decimal Sell4 { get; set; }
        public float Sell4Qt { get; set; }
        public decimal Sell5 { get; set; }
        public float Sell5Qt { get; set; }
        public decimal Sell6 { get; set; }
        public float Sell6Qt { get; set; }
        public decimal Sell7 { get; set; }
        public float Sell7Qt { get; set; }
        public decimal Sell8 { get; set; }
        public float Sell8Qt { get; set; }
        #endregion


        /// <summary>
        /// The second unit's data is stored on this record. The third and fourth units are
        /// forwarded from the full product. lstMultiVahed lists a unit only when its Qt is
        /// positive.
        /// </summary>
        public Guid V2Guid { get; set; }

        public string V2Name { get; set; }
        public float V2Qt { get; set; }

        /// <summary>
        /// Name of the base unit. lstMultiVahed always lists it first, with quantity 1.
        /// </summary>
        public string VahedName { get; set; }

        #region Group

        /// <summary>
        /// Group key. The TechnicalInfoTitle properties look it up in PrdGroupBusiness, and
        /// ProductsCountAsync counts products by it.
        /// </summary>
        public Guid GuidGroup { get; set; }
        public Guid GuidVahed { get; set; }


        #endregion

        #region Amount

        /// <summary>
        /// Stock amount. The price display properties show a value only when it is positive, while
        /// GetRealTimeSuggestionAsync accepts any nonzero amount, negative included.
        /// </summary>
        public float Amount { get; set; }

        public Guid TypeGuid { get; set; }

        #endregion

        #region SendOperation

        /// <summary>
        /// These send-status values are read from the full product at each access. JsonIgnore keeps
        /// them out of the serialized record.
        /// </summary>
        [JsonIgnore]
        public string SendToServerStatus
        {
            get
            {
                return FullProductBusiness?.SendToServerStatus ?? "";
            }
        }

        [JsonIgnore]
        public ServerStatusForClient ServerStatus
        {
            get
            {
                // When the full product is null, this falls back to enum value 0.
                return FullProductBusiness?.ServerStatus ?? 0;
            }
        }

        [JsonIgnore]
        public string DeliveryMessage
        {
            get
            {
                // A null DeliveryMessage falls back to a prefixed short message. If
                // FullProductBusiness is null the result is just the prefix.
                return FullProductBusiness?.DeliveryMessage ??
                    " Short Message:  " + FullProductBusiness?.DeliveryShortMessage;
            }
        }
        #endregion
        public float OrderPoint { get; set; }

        public bool IsTax { get; set; }

        public bool IsChecked { get; set; }

        /// <summary>
        /// Pricing context set by the GetAsync lookups. Its PriceType selects the price level, its
        /// TafsilGuid picks the customer for the last price, its FactorType picks the search
        /// document type, and its ListKala lines feed the order display strings. It is not
        /// serialized.
        /// </summary>
        [JsonIgnore]
        public OrderBusiness order { get; set; }


        #region Base Info
        /// <summary>
        /// Each Base Info value is forwarded from FullProductBusiness on every read. The first read
        /// loads the full product. When that load fails, the fallback is 0, empty string, false or
        /// Guid.Empty.
        /// </summary>
        public float BPercent1
        {
            get
            {
                return FullProductBusiness?.BPercent1 ?? 0;
            }
        }
        public float BPercent2
        {
            get
            {
                return FullProductBusiness?.BPercent2 ?? 0;
            }
        }
        public float BPercent3
        {
            get
            {
                return FullProductBusiness?.BPercent3 ?? 0;
            }
        }
        public float BPercent4
        {
            get
            {
                return FullProductBusiness?.BPercent4 ?? 0;
            }
        }
        /// <summary>
        /// Sell maps buy1, buyAvg, buyDollar, buyEuro and buyPound to this value.
        /// </summary>
        public decimal Buy1
        {
            get
            {
                return FullProductBusiness?.Buy1 ?? 0;
            }
        }
        public decimal Buy2
        {
            get
            {
                return FullProductBusiness?.Buy2 ?? 0;
            }
        }
        public decimal Buy3
        {
            get
            {
                return FullProductBusiness?.Buy3 ?? 0;
            }
        }
        public bool IsShenas
        {
            get
            {
                return FullProductBusiness?.IsShenas ?? false;
            }
        }
        public string Keywords
        {
            get
            {
                return FullProductBusiness?.Keywords ?? "";
            }
        }
        public string MetaDesc
        {
            get
            {
                return FullProductBusiness?.MetaDesc ?? "";
            }
        }
        public string QuickText
        {
            get
            {
                return FullProductBusiness?.QuickText ?? "";
            }
        }
        public bool ScaleSt
        {
            get
            {
                return FullProductBusiness?.ScaleSt ?? false;
            }
        }
        public string T1
        {
            get
            {
                return FullProductBusiness?.T1 ?? "";
            }
        }
        public string T2
        {
            get
            {
                return FullProductBusiness?.T2 ?? "";
            }
        }
        public string T3
        {
            get
            {
                return FullProductBusiness?.T3 ?? "";
            }
        }
        public string T4
        {
            get
            {
                return FullProductBusiness?.T4 ?? "";
            }
        }
        public string T5
        {
            get
            {
                return FullProductBusiness?.T5 ?? "";
            }
        }
        public string T6
        {
            get
            {
                return FullProductBusiness?.T6 ?? "";
            }
        }
        public string T7
        {
            get
            {
                return FullProductBusiness?.T7 ?? "";
            }
        }
        /// <summary>
        /// Unlike the other forwards, the fallback here is the current time, so it changes between
        /// reads while the full product is missing.
        /// </summary>
        public DateTime CreateDate
        {
            get
            {
                return FullProductBusiness?.CreateDate ?? DateTime.Now;
            }
        }
        public string T8
        {
            get
            {
                return FullProductBusiness?.T8 ?? "";
            }
        }
        public double Weight
        {
            get
            {
                return FullProductBusiness?.Weight ?? 0;
            }
        }

        /// <summary>
        /// Because the third and fourth units are forwarded, lstMultiVahed loads the full product
        /// through these reads.
        /// </summary>
        public Guid V3Guid
        {
            get
            {
                return FullProductBusiness?.V3Guid ?? Guid.Empty;
            }
        }

        public string V3Name
        {
            get
            {
                return FullProductBusiness?.V3Name ?? "";
            }
        }

        public float V3Qt
        {
            get
            {
                return FullProductBusiness?.V3Qt ?? 0;
            }
        }

        public Guid V4Guid
        {
            get
            {
                return FullProductBusiness?.V4Guid ?? Guid.Empty;
            }
        }

        public string V4Name
        {
            get
            {
                return FullProductBusiness?.V4Name ?? "";
            }
        }

        public float V4Qt
        {
            get
            {
                return FullProductBusiness?.V4Qt ?? 0;
            }
        }
        #endregion

        /// <summary>
        /// Static count from the repository. It is 0 when the IProductCompact repository is not
        /// set.
        /// </summary>
        public static int DbCount
        {
            get { return ClsCache.StaticCache.CacheRepository.IProductCompact?.DbCount ?? 0; }
        }

        /// <summary>
        /// Quantity 0 is passed only because SellPriceDiscounted requires an argument, and it does
        /// not change the price. The N0 format adds group separators and no decimals, so 1250000
        /// shows as "1,250,000" in a culture that groups with commas.
        /// </summary>
        public string DisplayDiscontedSellVahed
        {
            get { return SellPriceDiscounted(0).ToString("N0"); }
        }

        public string FullContent
        {
            get { return FullProductBusiness?.FullContent ?? ""; }
        }

        /// <summary>
        /// Without a full product, this reports ProductMojodiSt.Mojod.
        /// </summary>
        public ProductMojodiSt Mojodi
        {
            get { return FullProductBusiness?.Mojodi ?? ProductMojodiSt.Mojod; }
        }

        public string DisplaySellWithCurrency
        {
            get
            {
                try
                {
                    // Shows the undiscounted price, for strike-through display, only when a
                    // discount changes it and stock is positive.
                    if (SellPrice(0) != SellPriceDiscounted(0) && Amount > 0)
                        return string.Format(" {0}" + "ریـال ", SellPrice(0).ToString("N0"));
                    else
                        return string.Empty;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // default for a string is null, so callers see null after a logged error, not
                    // the empty string of the normal no-discount case.
                    return default;

                }
            }
        }

        public string DisplaySell
        {
            get
            {
                // The using declaration disposes the monitor when the getter returns, on every
                // path including the catch.
                using var mon = new PerfMonitor(nameof(DisplaySell));
                try
                {
                    // Same test as DisplaySellWithCurrency but without the currency text.
                    // string.Format gets the already formatted number as its format string and
                    // returns it unchanged, because N0 output has no braces.
                    if (SellPrice(0) != SellPriceDiscounted(0) && Amount > 0)
                        return string.Format(SellPrice(0).ToString("N0"));
                    else
                        return string.Empty;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Static, so one value is shared by all instances. UpdateCach fills it and never resets
        /// it.
        /// </summary>
        private static string _prdMessageNoPrice = null;

        /// <summary>
        /// Refreshes the static cache first. The empty-string fallback appears only if UpdateCach
        /// failed before the field was filled.
        /// </summary>
        public static string PrdMessageNoPrice
        {
            get
            {
                UpdateCach();
                return _prdMessageNoPrice ?? "";
            }
        }
        
        /// <summary>
        /// Nullable so that null means not loaded. UpdateCach fills it with the settings value, or
        /// with sellGeneral when the settings are missing.
        /// </summary>
        private static EnPriceType? _prdSite_DefPrice = null;
        public static EnPriceType PRDSite_DefPrice
        {
            get
            {
                UpdateCach();
                // default(EnPriceType) is enum value 0 and shows up only if UpdateCach failed
                // before filling the field.
                return _prdSite_DefPrice ?? default(EnPriceType);
            }
        }

        /// <summary>
        /// Starting at MinValue makes the first UpdateCach call refresh, because the elapsed time
        /// is far above five minutes.
        /// </summary>
        private static DateTime _cacheTime = DateTime.MinValue;

        public string DisplaySellDiscountedWithCurrency
        {
            get
            {
                try
                {
                    // A non-positive discounted price shows the no-price message, and zero or
                    // negative stock shows nothing.
                    if (Amount > 0)
                        return SellPriceDiscounted(0) <= 0 ? PrdMessageNoPrice :
                               SellPriceDiscounted(0).ToString("N0") + "ریال";
                    else
                        return "";
                }
                catch (System.Threading.ThreadAbortException)
                {
                    // A thread abort gives an empty string and is not logged, unlike other
                    // exceptions.
                    return "";
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex); return default;

                }
            }
        }

        /// <summary>
        /// Width and Height come from the full product and are 0 without it.
        /// </summary>
        public float Width
        {
            get
            {
                return FullProductBusiness?.Width ?? 0;
            }
        }

        public float Height
        {
            get
            {
                return FullProductBusiness?.Height ?? 0;
            }
        }

        public bool IsSerial
        {
            get
            {
                return FullProductBusiness?.IsSerial ?? false;
            }
        }


        public string DisplaySellDiscounted
        {
            get
            {
                using var mon = new PerfMonitor(nameof(DisplaySellDiscounted));
                // Both nonzero branches format a number with N0. When no discount applies,
                // SellPrice equals SellPriceDiscounted and the plain price is shown. For example,
                // Sell1 of 200000 with an effective percent of 10 (DiscountPercent times the level
                // factor) shows 180,000.
                try
                {
                    // This reads PRD_MessageNoPrice from the settings directly, not the cached
                    // PrdMessageNoPrice, so it can be null.
                    if (Amount > 0)
                        return SellPriceDiscounted(0) <= 0 ? LocalSettingBusiness.Settings?.Products.PRD_MessageNoPrice :
                               SellPrice(0) == SellPriceDiscounted(0) ? string.Format(SellPrice(0).ToString("N0")) :
                               string.Format(SellPriceDiscounted(0).ToString("N0"));
                    else
                        return string.Empty;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Lazily loads the full product once and caches it in _productBusiness until
        /// SetFullProductNull clears it. When the lookup finds nothing, a new empty ProductBusiness
        /// is returned each time without being cached. On an exception null is returned, so every
        /// caller below falls back with ?? defaults.
        /// </summary>
        public ProductBusiness FullProductBusiness
        {
            get
            {
                try
                {
                    if (_productBusiness == null)
                        _productBusiness = ProductBusiness.Get(Guid);
                    return _productBusiness ?? new ProductBusiness();
                }
                catch (System.Threading.ThreadAbortException)
                {
                    // A thread abort gives null without logging, so forwarded properties fall back
                    // to their defaults.
                    return null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;

                }
            }
        }

        /// <summary>
        /// Drops the cached full product so that the next forwarded read loads it again by Guid and
        /// reflects changes saved since the first load.
        /// </summary>
        public void SetFullProductNull()
        {
            _productBusiness = null;
        }

        public string GroupName
        {
            get
            {
                return FullProductBusiness?.GroupName ?? "";
            }
        }

        public string TechnicalInfoTitle1
        {
            get
            {
                // The group's title is preferred, and the global setting name is used when it is
                // empty. The group is looked up twice per read.
                if (string.IsNullOrEmpty(PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo1Title)) return LocalSettingBusiness.Settings?.Products?.TechnicalInfo1Name;
                return PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo1Title;
            }
        }
        /// <summary>
        /// Same rule as TechnicalInfoTitle1, for the second slot. Each of the eight title
        /// properties reads the group and the settings on its own at every access.
        /// </summary>
        public string TechnicalInfoTitle2
        {
            get
            {
                if (string.IsNullOrEmpty(PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo2Title)) return LocalSettingBusiness.Settings?.Products?.TechnicalInfo2Name;
                return PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo2Title;
            }
        }
        public string TechnicalInfoTitle3
        {
            get
            {
                if (string.IsNullOrEmpty(PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo3Title)) return LocalSettingBusiness.Settings?.Products?.TechnicalInfo3Name;
                return PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo3Title;
            }
        }
        public string TechnicalInfoTitle4
        {
            get
            {
                if (string.IsNullOrEmpty(PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo4Title)) return LocalSettingBusiness.Settings?.Products?.TechnicalInfo4Name;
                return PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo4Title;
            }
        }
        public string TechnicalInfoTitle5
        {
            get
            {
                if (string.IsNullOrEmpty(PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo5Title)) return LocalSettingBusiness.Settings?.Products?.TechnicalInfo5Name;
                return PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo5Title;
            }
        }
        public string TechnicalInfoTitle6
        {
            get
            {
                if (string.IsNullOrEmpty(PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo6Title)) return LocalSettingBusiness.Settings?.Products?.TechnicalInfo6Name;
                return PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo6Title;
            }
        }
        public string TechnicalInfoTitle7
        {
            get
            {
                if (string.IsNullOrEmpty(PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo7Title)) return LocalSettingBusiness.Settings?.Products?.TechnicalInfo7Name;
                return PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo7Title;
            }
        }
        public string TechnicalInfoTitle8
        {
            get
            {
                if (string.IsNullOrEmpty(PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo8Title)) return LocalSettingBusiness.Settings?.Products?.TechnicalInfo8Name;
                return PrdGroupBusiness.Get(GuidGroup)?.TechInfo?.TechnicalInfo8Title;
            }
        }

        /// <summary>
        /// A new value on every read. It is used as a shuffle key in GetRealTimeSuggestionAsync.
        /// </summary>
        public Guid RandomGuid
        {
            get
            {
                return Guid.NewGuid();
            }
        }

        /// <summary>
        /// Returns one of two fixed color strings, the first when DiscountPercent is positive. It
        /// is not serialized.
        /// </summary>
        [JsonIgnore]
        public string IsDiscount
        {
            get
            {
                if (DiscountPercent > 0) return "#ff005e";
                return "#ffffff";
            }
        }

        /// <summary>
        /// Returns one of two fixed strings, chosen by whether Amount is positive. It is not
        /// serialized.
        /// </summary>
        [JsonIgnore]
        public string IsAmount
        {
            get
            {
                if (Amount > 0) return "-50%";
                return "50%";
            }
        }
        [JsonIgnore]
        public decimal BuyLast { get; set; }

        public string Tags { get; set; }

        /// <summary>
        /// Sell rewrites this on every call. It is true only right after a lastPriceForCustomer
        /// lookup found a usable price, so any later Sell call for another level sets it back to
        /// false.
        /// </summary>
        public bool IsLastPriceForCustomer { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// سعی کن از این متد استفاده نکنی
        /// </summary>
        public static ProductCompactBusiness Get(Guid prdGuid, string tranName = "", OrderBusiness order = null)
        {
            // Runs the async lookup synchronously on its own context, so it blocks the caller
            // until the repository responds.
            return AsyncContext.Run(()=> GetAsync(prdGuid, order, tranName));
        }

        /// <summary>
        /// Blocking lookup by code that attaches the order the same way as GetAsync and returns
        /// null on any logged failure.
        /// </summary>
        public static ProductCompactBusiness Get(string code, string tranName = "", OrderBusiness order = null)
        {
            return AsyncContext.Run(() => GetAsync(code, tranName, order));
        }

        /// <summary>
        /// The order is attached to the returned record so that price and order-quantity properties
        /// resolve against it. Any failure is logged and yields null.
        /// </summary>
        public static async Task<ProductCompactBusiness> GetAsync(Guid guid, OrderBusiness order = null, string tranName = "")
        {
            // line is set before the repository call and goes into the log message, together with
            // whether the IProductCompact repository was null at that moment.
            int line = 0;
            try
            {
                line = 1;

                var rt = await ClsCache.StaticCache.CacheRepository.IProductCompact.GetAsync(guid, tranName);
                // The order is attached only to a found record; a null result is returned
                // unchanged.
                if (rt != null)
                    rt.order = order;
                return rt;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex,
                $"get(guid,order)//Line:{line}//Guid:{guid}//ClsCache.StaticCache .CacheRepository.IProductCompact is null:{ClsCache.StaticCache?.CacheRepository?.IProductCompact == null}");
                return null;
            }
        }
            
        public static async Task<ProductCompactBusiness> GetAsync(string code, string tranName, OrderBusiness order = null)
        {
            int line = 0;
            try
            {
                // The progress markers 1, 2 and 5 go into the log text. A logged Line:1 means the
                // repository call itself failed, and Line:2 means attaching the order failed.
                line = 1;
                ProductCompactBusiness rt = await ClsCache.StaticCache.CacheRepository.IProductCompact.GetAsync(
                code, tranName);
                line = 2;
                if (rt != null)
                    rt.order = order;
                line = 5;
                return rt;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"get(code,order)//Line:{line}");

                return null;
            }
        }

        /// <summary>
        /// Asks for this product's relation in one depot and returns the first entry, or null when
        /// the list is null or empty.
        /// </summary>
        public async Task<PrdAnbarRelationBusiness> GetAnbarRelationAsync(Guid depotGuid)
        {
            return (await ClsCache.StaticCache.CacheRepository.IPrdAnbarRelation.GetAnbarRelationsAsync(Guid, depotGuid))?.FirstOrDefault();
        }
        
        /// <summary>
        /// Shorthand with no order, where tranName is null rather than the empty string the other
        /// overloads default to.
        /// </summary>
        public static Task<ProductCompactBusiness> GetAsync(string code)
        {
            return GetAsync(code, null, null);
        }
        
        public static async Task<List<ProductCompactBusiness>> GetRealTimeSuggestionAsync(short Count)
        {
            // Shuffles all products and keeps those with stock and a nonzero sellGeneral price, up
            // to Count. GetAllAsync returning null would throw here.
            return (await GetAllAsync("", new CancellationToken(), null)).OrderBy(p => p.RandomGuid).Where(x => x.Amount != 0 && x.SellPrice(1) != 0).Take(Count).ToList();
        }

        /// <summary>
        /// Blocking twin of GetRealTimeSuggestionAsync. Each call gives a new order, because
        /// RandomGuid returns a fresh value on every read.
        /// </summary>
        public static List<ProductCompactBusiness> GetRealTimeSuggestion(short Count)
        {
            return AsyncContext.Run(() => GetRealTimeSuggestionAsync(Count));
        }
                

        /// <summary>
        /// by pictureName
        /// </summary>
        #region HasPicImage

        public static async Task<bool> HasPicImageAsync(string fileName)
        {
            // Passes the file-name check straight to the repository. Exceptions are not caught
            // here.
            return await ClsCache.StaticCache.CacheRepository.IProductCompact.HasPicImageAsync(fileName);
        }

        /// <summary>
        /// Same pass-through for the other-pictures check.
        /// </summary>
        public static async Task<bool> HasOtherPicImageAsync(string fileName)
        {
            return await ClsCache.StaticCache.CacheRepository.IProductCompact.HasOtherPicImageAsync(fileName);
        }

        public static List<ProductCompactBusiness> GetProductDiscounted()
        {
            return AsyncContext.Run(() => GetProductDiscountedAsync());
        }

        /// <summary>
        /// Loads the full list with no search text and no order, then keeps products whose
        /// DiscountPercent and Amount are both positive. A null list from GetAllAsync gives null.
        /// </summary>
        public static async Task<List<ProductCompactBusiness>> GetProductDiscountedAsync()
        {
            return (await GetAllAsync("", new CancellationToken(), null))?.Where(x => x.DiscountPercent > 0 && x.Amount > 0)?.ToList();
        }
        #endregion

        /// <summary>
        /// Blocking twin of GetAllAsync. It passes no sort argument, so sort stays null.
        /// </summary>
        public static List<ProductCompactBusiness> GetAll(string searchText, CancellationToken token, OrderBusiness order, List<Guid> GroupGuids = null, bool getStatusFalse = false
            , SearchLocation? searchLocation = null, ProductSearchOption? productSearchOption = null)
        {
            return AsyncContext.Run(() => GetAllAsync(searchText, token, order, GroupGuids, getStatusFalse, searchLocation, productSearchOption));
        }
        #region Get All

        /// <summary>
        /// getAll
        /// </summary>
        public static async Task<List<ProductCompactBusiness>> GetAllAsync(string searchText, CancellationToken token, OrderBusiness order, List<Guid> GroupGuids = null, bool getStatusFalse = false
            , SearchLocation? searchLocation = null, ProductSearchOption? productSearchOption = null, ProductSort? sort=null)
        {

            try
            {
                // A missing repository is turned into an exception here. The catch below then logs
                // it with the repository named, and null is returned.
                if (ClsCache.StaticCache.CacheRepository.IProductCompact == null)
                {
                    throw new NullReferenceException(nameof(ClsCache.StaticCache.CacheRepository.IProductCompact));
                }
                // These sources always search only in-stock warehouse items, overriding the
                // caller's option. A search without an order uses the sell document type.
                if (ClsCache.StaticCache.Source == ENSource.dealerCenter || ClsCache.StaticCache.Source == ENSource.netOcomHelper)
                    productSearchOption=ProductSearchOption.OnlyInAnbar;
                return await ClsCache.StaticCache.CacheRepository.IProductCompact.GetAllAsync(searchText, order?.FactorType ?? Document.sell, token, order, GroupGuids, getStatusFalse, searchLocation, productSearchOption,sort);
            }
            catch (OperationCanceledException)
            {
                // Cancellation returns null without logging. Other failures also return null, so
                // the return value alone does not tell the two apart.
                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"ClsCache.StaticCache.CacheRepository.IProductCompact is null:{ClsCache.StaticCache?.CacheRepository?.IProductCompact == null}//GetAllAsync(string searchText, CancellationToken token, OrderBusiness order, List<Guid> GroupGuids = null, bool getStatusFalse = false, SearchLocation? searchLocation = null, ProductSearchOption? productSearchOption = null, ProductSort? sort = null)");

                return null;
            }
        }

        /// <summary>
        /// Parameterless overload that goes straight to the repository, with no search text, order,
        /// source-based option or sort.
        /// </summary>
        public static async Task<List<ProductCompactBusiness>> GetAllAsync()
        {
            try
            {
                return await ClsCache.StaticCache.CacheRepository.IProductCompact.GetAllAsync();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"GetAllAsync()");

                return null;
            }
        }
        #endregion
        /// <summary>
        /// 20 last products inserted
        /// </summary>
        #region GetLast20
        public static Task<List<ProductCompactBusiness>> GetLast20Async()
        {
            // Returns the repository task directly, so exceptions reach the caller and are not
            // logged here.
            return ClsCache.StaticCache.CacheRepository.IProductCompact.GetLast20Async();
        }

        public static List<ProductCompactBusiness> GetLast20()
        {
            return AsyncContext.Run(() => GetLast20Async());
        }
        #endregion

        /// <summary>
        /// Searches with the order's document type, keeps Special products in the order the
        /// repository returned them, and takes the first Count. A null list gives null.
        /// </summary>
        public static async Task<List<ProductCompactBusiness>> GetSpecialPrdAsync(OrderBusiness order, short Count)
        {
            return (await GetAllAsync("", new CancellationToken(), order))?.Where(x =>
                    x.Special)?.Take(Count)?.ToList();
        }

        public static List<ProductCompactBusiness> GetSpecialPrd(OrderBusiness order, short Count)
        {
            return AsyncContext.Run(() => GetSpecialPrdAsync(order, Count));
        }

        public async static Task<SpecialProduct> GetSpecialProductGrpAsync(OrderBusiness order, short level, string tranName)
        {
            using var mon = new PerfMonitor(nameof(GetSpecialProductGrpAsync));
            try
            {
                // Only the first custom list configured for this level is used. Products that are
                // missing or have Status false are skipped, and the list order is kept.
                var secialPrd = LocalSettingBusiness.Settings?.Products?.CustomListPrdForAndroid?.FirstOrDefault(p => p != null && p.Level == level);
                if (secialPrd == null)
                    return new SpecialProduct("", new List<ProductCompactBusiness>());
                List<ProductCompactBusiness> lst = new List<ProductCompactBusiness>();
                // Each Guid is fetched with its own awaited GetAsync, one after another. A null
                // ProductsGuids list throws into the catch, which gives the empty result.
                foreach (var prd in secialPrd.ProductsGuids)
                {
                    var prd2 = await GetAsync(prd, order, tranName);
                    if (prd2?.Status == true)
                        lst.Add(prd2);
                }
                return new SpecialProduct(secialPrd.ListName, lst);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex); return new SpecialProduct("", new List<ProductCompactBusiness>());

            }

        }

        public static SpecialProduct GetSpecialProductGrp(OrderBusiness order, short level, string tranName = "")
        {
            return AsyncContext.Run(() => GetSpecialProductGrpAsync(order, level, tranName));
        }

        #region GetAnbarRelations

        /// <summary>
        /// Same repository query as GetAnbarRelationAsync with a null depot argument, and it
        /// returns the whole list.
        /// </summary>
        public Task<List<PrdAnbarRelationBusiness>> GetAnbarRelationsAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IPrdAnbarRelation.GetAnbarRelationsAsync(Guid, null);
        }

        #endregion

        #region UpdateGroupOfProducts

        public async static Task<ReturnedSaveFuncInfo> UpdateGroupOfProductsAsync(List<Guid> lstprd, Guid groupGuid, short tryCount = 10, string tranName = "")
        {

            // A transaction is opened here only when the caller passes no name. In that case it is
            // committed or rolled back in finally depending on ret.HasError; with a
            // caller-supplied name, the caller owns the commit.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // The repository's ReturnedSaveFuncInfo is merged into ret, so its errors decide
                // in finally whether an auto transaction is rolled back or committed.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IProductCompact.UpdateGroupOfProductsAsync(lstprd, groupGuid, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // The null check keeps finally from throwing when the cache or its DatabaseManager
                // is absent. The commit or rollback result is also merged into ret, so a failed
                // commit shows up as an error.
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
        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// Refreshes the two static settings at most every five minutes. Each value is filled only
        /// while it is still null or empty, so once set it is not re-read from the settings on
        /// later refreshes. The first call fills them at once, and the five-minute window starts
        /// from then.
        /// </summary>
        private static void UpdateCach()
        {
            try
            {
                // Compares local DateTime.Now with _cacheTime. A clock moved backward gives a
                // negative span, and no refresh happens until five minutes past the stored time.
                if (DateTime.Now.Subtract(_cacheTime).TotalMinutes > 5)
                {
                    _cacheTime = DateTime.Now;
                    if (_prdSite_DefPrice == null)
                        _prdSite_DefPrice = LocalSettingBusiness.Settings?.Products?.PRDSite_DefPrice ?? EnPriceType.sellGeneral;
                    if (string.IsNullOrEmpty(_prdMessageNoPrice))
                        _prdMessageNoPrice = LocalSettingBusiness.Settings?.Products?.PRD_MessageNoPrice ?? "تماس بگیرید";
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Builds the unit choices for an order line: the base unit with quantity 1, then units two
        /// to four when their Qt is positive, each named "name - qt". For example, a second unit
        /// named Box with V2Qt 12 appears as "Box - 12" with quantity 12. On an exception, the
        /// entries added so far are returned.
        /// </summary>
        public List<OrderDetailBusiness.DisplayMultiVahed> lstMultiVahed()
        {
            using var mon = new PerfMonitor(nameof(lstMultiVahed));
            var lst1 = new List<OrderDetailBusiness.DisplayMultiVahed>();
            try
            {
                lst1.Add(new OrderDetailBusiness.DisplayMultiVahed() { Guid = GuidVahed, Quantity = 1, Name = this.VahedName });
                if (V2Qt > 0)
                    lst1.Add(new OrderDetailBusiness.DisplayMultiVahed() { Guid = V2Guid, Quantity = V2Qt, Name = string.Format("{0} - {1}", V2Name, V2Qt) });
                if (V3Qt > 0)
                    lst1.Add(new OrderDetailBusiness.DisplayMultiVahed() { Guid = V3Guid, Quantity = V3Qt, Name = string.Format("{0} - {1}", V3Name, V3Qt) });
                if (V4Qt > 0)
                    lst1.Add(new OrderDetailBusiness.DisplayMultiVahed() { Guid = V4Guid, Quantity = V4Qt, Name = string.Format("{0} - {1}", V4Name, V4Qt) });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return lst1;
        }

        #region Sell and Price

        /// <summary>
        /// Scales the product's own DiscountPercent by the multiplier for that level from the
        /// settings. A percent of zero or less always yields 0.
        /// </summary>
        public float Discount_Percent(EnPriceType level)
        {
            try
            {
                if (DiscountPercent <= 0)
                    return 0;
                else return DiscountPercent * LocalSettingBusiness.Settings.Products.Sell_Discount(level);
            }
            catch (Exception ex)
            {
                // Missing settings throw inside the multiplication and end here, so the product is
                // priced with no discount.
                WebErrorLog.ErrorLogInstance.StartLog(ex); return 0;

            }
        }
        
        /// <summary>
        /// Public entry point. It waits until the repositories and the sync token are ready, then
        /// syncs the special-list products through the private overload and merges that result into
        /// ret.
        /// </summary>
        public async static Task<ReturnedSaveFuncInfo> GetFromWebService(CancellationToken token)
        {
            using var mon = new PerfMonitor(nameof(GetFromWebService));
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // Polls every 500 ms until the repositories exist and a sync token is present. It
                // has no timeout and does not watch the cancellation token, so it can wait
                // forever.
                await Task.Delay(500);
                while (
                    ClsCache.StaticCache.CacheRepository.IProduct == null ||
                    ClsCache.StaticCache.CacheRepository.IUserInformation == null ||
                    (UserInformationBusiness.Get()?.SyncInfo?.Token ?? Guid.Empty) == Guid.Empty
                    )
                {
                    await Task.Delay(500);
                }

                // Fetches only the products that appear in the custom special lists, flattened
                // across all lists. Duplicates are not removed.
                var specialPrd = LocalSettingBusiness.Settings?.Products?.CustomListPrdForAndroid?.Where(p => p.ProductsGuids != null)?.SelectMany(p => p.ProductsGuids)?.ToList();
                // When no custom lists are configured, nothing is fetched and ret holds no error.
                if (specialPrd != null)
                    ret.AddReturnedValue(await GetFromWebService(specialPrd, token));
            }
            catch (Exception ex)
            {
                ret.AddReturnedValue(ex);
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return ret;
        }


        /// <summary>
        /// Posts the given product Guids with the user's sync token, maps the returned products and
        /// their Anbar relations, and saves them locally. The cancellation token is checked between
        /// each step.
        /// </summary>
        private async static Task<ReturnedSaveFuncInfo> GetFromWebService(List<Guid> guids, CancellationToken token)
        {
            using var monitor = new PerfMonitor(nameof(GetFromWebService));
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                WebServiceRequest<ProductReadEventArgs> data = new WebServiceRequest<ProductReadEventArgs>();
                // If GetAsync returns null or has no SyncInfo, this throws into the catch, which
                // records the exception in ret.
                data.Token = (await UserInformationBusiness.GetAsync()).SyncInfo.Token;
                data.ConnectionData = new ProductReadEventArgs() { ProductGuids = guids };
                List<WebProduct> products = new List<WebProduct>();
                // Cancellation is checked before the request, after it and inside the mapping
                // loops. Each check returns through AddErrorTokenIsCancelled, so nothing is saved
                // once cancellation is seen.
                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled();
                }
                var response = await Utilities.PostToApi<List<WebProduct>, WebServiceRequest<ProductReadEventArgs>>(data, "http://webservice.example/Webservice/Product/Get");
                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled();
                }
                // A failed response leaves the list empty, so nothing is saved and no error is
                // added to ret.
                if (response.ResponseStatus == ResponseStatus.Success)
                {
                    products = response.Data;
                }
                {
                    // A successful response with null or empty Data is also treated as nothing to
                    // save.
                    if (products != null && products.Any())
                    {
                        List<PrdAnbarRelationBusiness> prdAnbarRelations = new List<PrdAnbarRelationBusiness>();
                        foreach (var p in products)
                        {
                            // Products without relations add none to the list but are still saved
                            // in the range below.
                            if (p?.PrdAnbarRelation?.Count > 0)
                            {
                                if (token.IsCancellationRequested)
                                {
                                    return ret.AddErrorTokenIsCancelled();
                                }
                                var tmpPrdAnbarRelation = EntityCache.Mapping.BusinessMappers.PrdAnbarRelationMapper.Instance.MapList(p.PrdAnbarRelation);
                                foreach (var r in tmpPrdAnbarRelation)
                                {
                                    if (token.IsCancellationRequested)
                                    {
                                        return ret.AddErrorTokenIsCancelled();
                                    }
                                    // The mapped warehouse relations do not carry their product,
                                    // so each is stamped with the owning product's Guid before the
                                    // combined save.
                                    r.PrdGuid = p.Guid;
                                }
                                prdAnbarRelations.AddRange(tmpPrdAnbarRelation);
                            }
                        }
                        if (token.IsCancellationRequested)
                        {
                            return ret.AddErrorTokenIsCancelled();
                        }
                        // The awaited SaveRangeAsync result is discarded. Only an exception from
                        // it is recorded in ret.
                        await ProductBusiness.SaveRangeAsync(EntityCache.Mapping.BusinessMappers.ProductMapper.Instance.MapList(products), prdAnbarRelations, token);
                    }
                }

            }
            catch (Exception ex)
            {
                ret.AddReturnedValue(ex);
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return ret;
        }


        #region Sell
        /// <summary>
        /// Quantity does not affect the result. The level is the order's PriceType, or the cached
        /// site default when there is no order.
        /// </summary>
        public decimal SellPrice(double Quantity)
        {
            try
            {
                if (order == null)
                    return Sell(PRDSite_DefPrice);
                else
                    return Sell(order.PriceType);
            }
            catch (System.Threading.ThreadAbortException)
            {
                return 0;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex); return 0;

            }
        }

        /// <summary>
        /// The price minus the discount amount. The type parameter is not used, and the quantity
        /// has no effect because SellPrice ignores it.
        /// </summary>
        public decimal SellPriceDiscounted(double Quantity, EnPriceType type = 0)
        {
            try
            {
                // Both parts resolve the level on their own. For example, SellPrice 80000 and an
                // effective percent of 25 give a DiscountPrice of 20000 and a result of 60000.
                return SellPrice(Quantity) - DiscountPrice(Quantity);
            }
            catch (System.Threading.ThreadAbortException)
            {
                return 0;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex); return 0;

            }
        }

        /// <summary>
        /// Uses the tier for quantity 1, which is sellGeneral unless some tier threshold is above 0
        /// and at most 1 with a positive price. For example, Sell2Qt=1 with a positive Sell2 gives
        /// Sell2. The order's price level is ignored.
        /// </summary>
        public decimal GetDefaultPrice()
        {
            using var mon = new PerfMonitor("GetDefaultPrice");
            try
            {
                return Sell(GetPriceQt(1));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }

        /// <summary>
        /// The discount amount is rounded to whole units through float, so large prices can lose
        /// precision. For example, Sell=125000 with an effective percent of 10 gives 12500. The
        /// level is taken from the order, or from the settings value read directly here rather than
        /// the cached PRDSite_DefPrice.
        /// </summary>
        public decimal DiscountPrice(double Quantity)
        {
            try
            {
                EnPriceType level = EnPriceType.sellGeneral;
                if (order == null)
                {
                    level = LocalSettingBusiness.Settings.Products.PRDSite_DefPrice;
                }
                else
                {
                    level = order.PriceType;
                }
                // Sell is called for the level, which also clears IsLastPriceForCustomer.
                // Math.Round on the double uses banker's rounding, so Sell=125 with a percent of
                // 10 gives 12.5, which rounds to 12, while 13.5 would round to 14.
                return (decimal)Math.Round((float)Sell(level) * Discount_Percent(level) / 100, 0);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex); return 0;

            }
        }

        /// <summary>
        /// Chooses between the order's or site's default level and the quantity tier, keeping
        /// whichever gives the lower positive price. When no tier thresholds are set at all,
        /// orderPriceType is returned unchanged. For example, with a default of 1000 and a tier
        /// price of 900, the tier wins; with a tier price of 1100, the default wins.
        /// </summary>
        public EnPriceType GetPriceLevel(double Quantity, EnPriceType orderPriceType)
        {
            using var mon = new PerfMonitor("GetPriceLevel");
            try
            {
                // Sell1Qt is part of this all-zero test even though GetPriceQt never reads it.
                if (Sell1Qt == 0 && Sell2Qt == 0 && Sell3Qt == 0 && Sell4Qt == 0 && Sell5Qt == 0 && Sell6Qt == 0 && Sell7Qt == 0 && Sell8Qt == 0)
                    return orderPriceType;
                else
                {
                    decimal DefPrice; decimal QtPrice;
                    // The default level is the order's PriceType or the settings value read
                    // directly, not the cached PRDSite_DefPrice.
                    DefPrice = Sell(order?.PriceType ?? LocalSettingBusiness.Settings.Products.PRDSite_DefPrice);
                    QtPrice = Sell(GetPriceQt(Quantity));
                    // With no positive default price, the tier level is returned even if its price
                    // is also zero.
                    if (DefPrice <= 0)
                        return GetPriceQt(Quantity);
                    else
                    {
                        if (QtPrice <= 0)
                            return order?.PriceType ?? LocalSettingBusiness.Settings.Products.PRDSite_DefPrice;
                        // DefPrice is already known to be positive here. When the two prices are
                        // equal, the code falls through to the tier level.
                        if (DefPrice < QtPrice && DefPrice > 0)
                            return order?.PriceType ?? LocalSettingBusiness.Settings.Products.PRDSite_DefPrice;
                        return GetPriceQt(Quantity);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors return enum value 0.
                WebErrorLog.ErrorLogInstance.StartLog(ex); return 0;

            }
        }

        /// <summary>
        /// Picks the highest quantity tier whose threshold the quantity reaches and whose resolved
        /// price is positive. The checks run in order sell2..sell8, so later tiers override earlier
        /// ones. For example, with Sell2Qt=10 and Sell3Qt=50, a quantity of 60 gives sell3 and 20
        /// gives sell2. A quantity of zero or less returns enum value 0. A tier with threshold 0 is
        /// never chosen.
        /// </summary>
        private EnPriceType GetPriceQt(double Quantity)
        {
            using var mon = new PerfMonitor("GetPriceQt");
            try
            {
                if (Quantity <= 0) return 0;
                EnPriceType _level = EnPriceType.sellGeneral;
                // Each tier is checked through Sell. For the fallback sources, a tier with a zero
                // stored price can still count as priced through the tier below it. For example,
                // with Sell3=0, Sell2=900 and Sell3Qt=50, a quantity of 60 gives sell3, whose
                // resolved price is 900.
                if (Sell(EnPriceType.sell2) > 0)
                    if (Quantity >= Sell2Qt && Sell2Qt > 0)
                        _level = EnPriceType.sell2;
                if (Sell(EnPriceType.sell3) > 0)
                    if (Quantity >= Sell3Qt && Sell3Qt > 0)
                        _level = EnPriceType.sell3;
                if (Sell(EnPriceType.sell4) > 0)
                    if (Quantity >= Sell4Qt && Sell4Qt > 0)
                        _level = EnPriceType.sell4;
                if (Sell(EnPriceType.sell5) > 0)
                    if (Quantity >= Sell5Qt && Sell5Qt > 0)
                        _level = EnPriceType.sell5;
                if (Sell(EnPriceType.sell6) > 0)
                    if (Quantity >= Sell6Qt && Sell6Qt > 0)
                        _level = EnPriceType.sell6;
                if (Sell(EnPriceType.sell7) > 0)
                    if (Quantity >= Sell7Qt && Sell7Qt > 0)
                        _level = EnPriceType.sell7;
                if (Sell(EnPriceType.sell8) > 0)
                    if (Quantity >= Sell8Qt && Sell8Qt > 0)
                        _level = EnPriceType.sell8;
                return _level;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex); return EnPriceType.sellGeneral;

            }
        }

        /// <summary>
        /// Maps a price level to a stored price and also resets IsLastPriceForCustomer, so reading
        /// a price has a side effect on that flag. Any level not listed falls back to Sell1, and so
        /// does any exception.
        /// </summary>
        public decimal Sell(EnPriceType level)
        {
            // line records which case was reached and is added to the log message on failure.
            int line = 0;
            try
            {
                IsLastPriceForCustomer = false;
                var sett = UserInformationBusiness.Get();
                line = 1;
                switch (level)
                {
                    // prim, sellGeneral and sell1 all read Sell1.
                    case EnPriceType.prim:
                        return Sell1;
                    case EnPriceType.sellGeneral:
                        return Sell1;
                    #region Sell
                    case EnPriceType.sell2:
                        line = 2;
                        // For the dealerCenter, webService and netOcom sources, an empty tier
                        // falls back to the tier below it. Sell2 falls back to sellGeneral, and
                        // each higher tier falls back to the one before it, so sell8 with
                        // Sell3..Sell8 all zero resolves to Sell2. For other sources a zero tier
                        // is returned as zero.
                        if ((ClsCache.StaticCache.Source == ENSource.dealerCenter || ClsCache.StaticCache.Source == ENSource.webService || ClsCache.StaticCache.Source == ENSource.netOcom))
                            return Sell2 > 0 ? Sell2 : Sell(EnPriceType.sellGeneral);
                        else
                            return Sell2;

                    case EnPriceType.sell3:
                        line = 3;
                        if ((ClsCache.StaticCache.Source == ENSource.dealerCenter || ClsCache.StaticCache.Source == ENSource.webService || ClsCache.StaticCache.Source == ENSource.netOcom))
                            return Sell3 > 0 ? Sell3 : Sell(EnPriceType.sell2);
                        else
                            return Sell3;
                    case EnPriceType.sell4:
                        line = 4;
                        if ((ClsCache.StaticCache.Source == ENSource.dealerCenter || ClsCache.StaticCache.Source == ENSource.webService || ClsCache.StaticCache.Source == ENSource.netOcom))
                            return Sell4 > 0 ? Sell4 : Sell(EnPriceType.sell3);
                        else
                            return Sell4;

                    case EnPriceType.sell5:
                        line = 5;
                        if ((ClsCache.StaticCache.Source == ENSource.dealerCenter || ClsCache.StaticCache.Source == ENSource.webService || ClsCache.StaticCache.Source == ENSource.netOcom))
                            return Sell5 > 0 ? Sell5 : Sell(EnPriceType.sell4);
                        else
                            return Sell5;

                    case EnPriceType.sell6:
                        line = 6;
                        if ((ClsCache.StaticCache.Source == ENSource.dealerCenter || ClsCache.StaticCache.Source == ENSource.webService || ClsCache.StaticCache.Source == ENSource.netOcom))
                            return Sell6 > 0 ? Sell6 : Sell(EnPriceType.sell5);
                        else
                            return Sell6;

                    case EnPriceType.sell7:
                        line = 7;
                        if ((ClsCache.StaticCache.Source == ENSource.dealerCenter || ClsCache.StaticCache.Source == ENSource.webService || ClsCache.StaticCache.Source == ENSource.netOcom))
                            return Sell7 > 0 ? Sell7 : Sell(EnPriceType.sell6);
                        else
                            return Sell7;

                    case EnPriceType.sell8:
                        line = 8;
                        if ((ClsCache.StaticCache.Source == ENSource.dealerCenter || ClsCache.StaticCache.Source == ENSource.webService || ClsCache.StaticCache.Source == ENSource.netOcom))
                            return Sell8 > 0 ? Sell8 : Sell(EnPriceType.sell7);
                        else
                            return Sell8;

                    case EnPriceType.sell1:
                        return Sell1;
                    #endregion
                    #region LastPrice
                    case EnPriceType.lastPriceForCustomer:
                        line = 9;
                        // The last price comes from the order's TafsilGuid, or Guid.Empty when
                        // there is no order. It is used only when it exists, is not invalidated
                        // and is positive; otherwise Sell1 is returned and the flag stays false.
                        var lastprice = LastPriceBusiness.Get(Guid, order?.TafsilGuid ?? Guid.Empty);
                        if (lastprice == null || lastprice.Invalidated || lastprice.Price <= 0)
                        {
                            IsLastPriceForCustomer = false;
                            return Sell1;
                        }
                        IsLastPriceForCustomer = true;
                        return lastprice.Price;
                    #endregion
                    #region buy
                    case EnPriceType.buy1:
                        return Buy1;
                    case EnPriceType.buyAvg:
                        return Buy1;
                    case EnPriceType.buyDollar:
                        return Buy1;
                    case EnPriceType.buyEuro:
                        return Buy1;
                    case EnPriceType.buyPound:
                        return Buy1;
                    // buyToman and buyLari read Buy2 and Buy3. Every other buy level reads Buy1.
                    case EnPriceType.buyToman:
                        return Buy2;
                    case EnPriceType.buyLari:
                        return Buy3;
                    #endregion
                    default: return Sell1;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"line={line}"); return Sell1;

            }
        }
        #endregion

        #endregion

        #region OrderDetailForLastPrice

        public static Task<OrderDetailBusiness> LastOrderDetAsync(Guid prdGuid, Document OrderType, Guid? typeGuid = null, Guid? tafsilGuid = null)
        {
            return ClsCache.StaticCache.CacheRepository.IOrderDetail.LastOrderDetAsync(prdGuid, OrderType, typeGuid, tafsilGuid);
        }

        public static OrderDetailBusiness LastOrderDet(Guid prdGuid, Document OrderType, Guid? typeGuid = null, Guid? tafsilGuid = null)
        {
            return AsyncContext.Run(() => LastOrderDetAsync(prdGuid, OrderType, typeGuid, tafsilGuid));
        }

        #endregion

        #region Status

        public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount = 10, string tranName = "")
        {
            ReturnedSaveFuncInfo res = new ReturnedSaveFuncInfo();
            try
            {
                // A fresh name is generated when none is given, but no transaction is begun or
                // committed here.
                if (string.IsNullOrEmpty(tranName))
                    tranName = Guid.NewGuid().ToString();
                // Only the repository is changed; an instance already loaded keeps its old Status
                // value.
                res.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IProductCompact.ChangeStatusAsync(guid, status, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                res.AddReturnedValue(ex);
            }
            return res;
        }

        #endregion

        #region SellMojodi

        public async static Task<bool> HasMojodiAsync(Guid guid, OrderBusiness order, string tranName = "")
        {
            try
            {
                var pr = await GetAsync(guid, order, tranName);
                // Returns true as soon as any warehouse amount is nonzero, including negative
                // amounts. A lookup error also returns true, so failures count as in stock.
                foreach (var m in await pr.GetAnbarRelationsAsync())
                {
                    if (m.Amount !=0)
                        return true;
                }
                // False only when every relation amount is zero or the list is empty.
                return false;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex); return true;

            }
        }

        #endregion

        #region OrderType---LastDetail

        /// <summary>
        /// Last sell line for this product and customer, with no type filter.
        /// </summary>
        public static Task<OrderDetailBusiness> LastOrderSellFromCustomerAsync(Guid prdGuid, Guid tafsilGuid)
        {
            return ClsCache.StaticCache.CacheRepository.IOrderDetail.LastOrderDetAsync(prdGuid, Document.sell, null, tafsilGuid);
        }


        /// <summary>
        /// Last buy line for this product and customer, with no type filter.
        /// </summary>
        public static Task<OrderDetailBusiness> LastOrderBuyFromCustomerAsync(Guid prdGuid, Guid tafsilGuid)
        {
            return ClsCache.StaticCache.CacheRepository.IOrderDetail.LastOrderDetAsync(prdGuid, Document.buy, null, tafsilGuid);
        }


        /// <summary>
        /// آخرین تخفیف 
        /// </summary>
        public static async Task<decimal> LastOrderSellDiscountFromCustomerAsync(Guid prdGuid, Guid tafsilGuid)
        {
            // Discount of the customer's last sell line, or 0 when there is none.
            return (await ClsCache.StaticCache.CacheRepository.IOrderDetail.LastOrderDetAsync(prdGuid, Document.sell, null, tafsilGuid))?.Discount ?? 0;
        }

        public static async Task<decimal> LastOrderSellSecondDayAsync(Guid prdGuid)
        {
            // Price of the last sell line across all customers, or 0 when there is none.
            return (await ClsCache.StaticCache.CacheRepository.IOrderDetail.LastOrderDetAsync(prdGuid, Document.sell, null, null))?.Price ?? 0;
        }



        /// <summary>
        /// /آخرین تخفیف
        /// </summary>
        public static async Task<decimal> LastOrderBuyDiscountAsync(Guid prdGuid)
        {
            // Discount of the last buy line across all customers, or 0 when there is none.
            return (await ClsCache.StaticCache.CacheRepository.IOrderDetail.LastOrderDetAsync(prdGuid, Document.buy, null, null))?.Discount ?? 0;
        }

        ///<summary>
        ///آخرین تخفیف
        ///</summary>
        public async static Task<decimal> LastDiscountBuyFromCustomerAsync(Guid prdGuid, Guid tafsilGuid)
        {
            // Discount of the customer's last buy line, or 0 when there is none.
            return (await ClsCache.StaticCache.CacheRepository.IOrderDetail.LastOrderDetAsync(prdGuid, Document.buy, null, tafsilGuid))?.Discount ?? 0;
        }
        #endregion


        /// <summary>
        /// آخرین قیمت خرید
        /// </summary>
        public static void ChangeLastBuy(Guid guid, decimal price)
        {
        }

        public async static Task<decimal> Avale2reAsync(Guid guid)
        {
            return 0;
        }

        public static Task<decimal> LastVorodPriceAvgAsync(Guid guid, Guid? depotGuid = null, DateTime? date = null, Guid? typeGuid = null)
        {

            // Forwards to KardexBusiness.LastVorodPriceAVGAsync, passing the optional depot, date
            // and type filters unchanged.
            return Accounting.KardexBusiness.LastVorodPriceAVGAsync(guid, depotGuid, date, typeGuid);
        }


        #endregion

        #region IncreasePrices


        public static async Task<int> ProductsCountAsync(Guid groupGuid)
        {
            // Loads every product to count one group. A null result from the repository would
            // throw here.
            return (await ClsCache.StaticCache.CacheRepository.IProductCompact.GetAllAsync()).Where(q => q.GuidGroup == groupGuid).ToList().Count;
        }
        public static async Task<int> IncreasPricesAsync(PacketParser.Settings.Accounting.UserSettings.Model.ProductSetSellPricesIncrease sellPrices, List<Guid> groupGuids, short tryCount = 10, string tranName = "")
        {
            try
            {
                // Selection uses a buy-type order with the given groups, and the matching Guids
                // are passed on as one comma-separated string. An empty match returns 0 without
                // touching the repository.
                var tmplst = await GetAllAsync("", new CancellationToken(), new OrderBusiness() { FactorType = Document.buy }, groupGuids);
                if (tmplst == null || tmplst.Count <= 0)
                    return 0;
                string guids = "";
                var groupsGuid = tmplst.Select(p => p.Guid).ToList();
                // The default Guid format is used, so two products give the two hyphenated Guids
                // joined by a comma with no spaces.
                guids = string.Join(",", groupsGuid);
                // The ?. does not guard a null repository, because awaiting the resulting null
                // task throws. That exception is caught and 0 is returned.
                return await ClsCache.StaticCache.CacheRepository.IProductCompact?.IncreasPricesAsync(sellPrices, guids, tryCount, tranName);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }

        /// <summary>
        /// Same selection and Guid string as IncreasPricesAsync, then the repository's
        /// SetPricesAsync. It returns the repository's count, or 0 on an empty match or any logged
        /// error.
        /// </summary>
        public static async Task<int> SetPricesAsync(PacketParser.Settings.Accounting.UserSettings.Model.ProductSetSellPrices sellPrices, List<Guid> groupGuids, short tryCount = 10, string tranName = "")
        {
            try
            {
                var tmplst = await GetAllAsync("", new CancellationToken(), new OrderBusiness() { FactorType = Document.buy }, groupGuids);
                if (tmplst == null || tmplst.Count <= 0)
                    return 0;
                string guids = "";
                var groupsGuid = tmplst.Select(p => p.Guid).ToList();
                guids = string.Join(",", groupsGuid);
                return await ClsCache.StaticCache.CacheRepository.IProductCompact.SetPricesAsync(sellPrices, guids, tryCount, tranName);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }
        #endregion

        #region NewMethods

        /// <summary>
        /// Only this record's Guid is used, so values changed on this compact object are not what
        /// gets saved; the reloaded full product is.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SendAsync(CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // Reloads the full product and saves it with the first argument true. A missing
                // product throws, and the exception is recorded in ret.
                var prdSave = await ProductBusiness.GetAsync(Guid);
                ret.AddReturnedValue(await prdSave.SaveAsync(true, token));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        #endregion
    }
}
