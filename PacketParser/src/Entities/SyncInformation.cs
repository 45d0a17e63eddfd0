using PacketParser.EventArgs;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// Holds one client's sync timestamps, reset flags and in-progress markers. It maps onto itself
    /// and round-trips through JSON via FromString and ToString.
    /// </summary>
    public class SyncInformation : IDisposable, IItemMapper<SyncInformation, SyncInformation>
    {
        /// <summary>
        /// Each field starts five years back, so anything read before Reset runs counts as stale.
        /// The constructor then overwrites most of these with a 1000-day-old date.
        /// </summary>
        private DateTime _productGroup = DateTime.Now.AddYears(-5);
        private DateTime _productVahed = DateTime.Now.AddYears(-5);
        private DateTime _depot = DateTime.Now.AddYears(-5);
        private DateTime _customerGroup = DateTime.Now.AddYears(-5);
        private DateTime _customerTitle = DateTime.Now.AddYears(-5);
        private DateTime _visit = DateTime.Now.AddYears(-5);
        private DateTime _setting = DateTime.Now.AddYears(-5);
        private DateTime _user = DateTime.Now.AddYears(-5);
        private DateTime _fileInfo = DateTime.Now.AddYears(-5);
        private DateTime _delivery = DateTime.Now.AddYears(-5);
        private DateTime _news = DateTime.Now.AddYears(-5);
        private DateTime _hyperLink = DateTime.Now.AddYears(-5);
        private DateTime _contactUs = DateTime.Now.AddYears(-5);
        private DateTime _order = DateTime.Now.AddYears(-5);
        private DateTime _reception = DateTime.Now.AddYears(-5);
        private DateTime _pardakht = DateTime.Now.AddYears(-5);
        private DateTime _ticket = DateTime.Now.AddYears(-5);
        private DateTime _ticketDet = DateTime.Now.AddYears(-5);
        private DateTime _ticketPart = DateTime.Now.AddYears(-5);
        private DateTime _ticketStatus = DateTime.Now.AddYears(-5);
        private DateTime _desc = DateTime.Now.AddYears(-5);
        private DateTime _aghsatShakhsi = DateTime.Now.AddYears(-5);
        /// <summary>
        /// CallingLog, LastPrice, the ticket fields and _desc are not touched by Reset, so they
        /// keep this five-years-back start value.
        /// </summary>
        private DateTime _callingLog = DateTime.Now.AddYears(-5);
        private DateTime _aghsatAshkhas = DateTime.Now.AddYears(-5);
        private DateTime _viewCheckM = DateTime.Now.AddYears(-5);
        private DateTime _viewCheckSh = DateTime.Now.AddYears(-5);
        private DateTime _tafsilLevel = DateTime.Now.AddYears(-5);
        private DateTime _lastPrice = DateTime.Now.AddYears(-5);

        /// <summary>
        /// آخرین زمان بروزآوری قیمت
        /// </summary>
        public DateTime LastPrice
        {
            get
            {
                // Values before year 1900 are reported as 1 January 1900, so a default or heavily
                // rewound value never leaves the getter. A stored DateTime.MinValue, for example,
                // reads back as 1900-01-01.
                if (_lastPrice.Year >= 1900)
                    return _lastPrice;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                // The setter stores any value unchecked; the 1900 floor is applied only on read.
                _lastPrice = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری دسته بندی کالا
        /// </summary>
        public DateTime ProductGroup
        {
            get
            {
                if (_productGroup.Year >= 1900)
                    return _productGroup;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _productGroup = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین دریافت واحد ها
        /// </summary>
        public DateTime ProductVahed
        {
            get
            {
                if (_productVahed.Year >= 1900)
                    return _productVahed;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _productVahed = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری انبار
        /// </summary>
        public DateTime Depot
        {
            get
            {
                if (_depot.Year >= 1900)
                    return _depot;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _depot = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری دسته بندی مشتری
        /// </summary>
        public DateTime CustomerGroup
        {
            get
            {
                if (_customerGroup.Year >= 1900)
                    return _customerGroup;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _customerGroup = value;
            }
        }
        /// <summary>
        ///  تاریخ آخرین بروزآوری عنوان مشتری
        /// </summary>
        public DateTime CustomerTitle
        {
            get
            {
                if (_customerTitle.Year >= 1900)
                    return _customerTitle;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _customerTitle = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری تنظیمات
        /// </summary>
        public DateTime Setting
        {
            get
            {
                if (_setting.Year >= 1900)
                    return _setting;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _setting = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری کاربران
        /// </summary>
        public DateTime User
        {
            get
            {
                if (_user.Year >= 1900)
                    return _user;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _user = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری اطلاعات فایل های بارگزاری شده
        /// </summary>
        public DateTime FileInfo
        {
            get
            {
                if (_fileInfo.Year >= 1900)
                    return _fileInfo;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _fileInfo = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری Delivery
        /// </summary>
        public DateTime Delivery
        {
            get
            {
                if (_delivery.Year >= 1900)
                    return _delivery;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _delivery = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری خبر ها
        /// </summary>
        public DateTime News
        {
            get
            {
                if (_news.Year >= 1900)
                    return _news;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _news = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری لینک های مورد نظر
        /// </summary>
        public DateTime HyperLink
        {
            get
            {
                if (_hyperLink.Year >= 1900)
                    return _hyperLink;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _hyperLink = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری تماس با ما
        /// </summary>
        public DateTime ContactUs
        {
            get
            {
                if (_contactUs.Year >= 1900)
                    return _contactUs;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _contactUs = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری سفارش
        /// </summary>
        public DateTime Order
        {
            get
            {
                if (_order.Year >= 1900)
                    return _order;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _order = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری دریافت ها
        /// </summary>
        public DateTime Reception
        {
            get
            {
                if (_reception.Year >= 1900)
                    return _reception;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _reception = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری پرداخت ها
        /// </summary>
        public DateTime Pardakht
        {
            get
            {
                if (_pardakht.Year >= 1900)
                    return _pardakht;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _pardakht = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری عقسات شخصی
        /// </summary>
        public DateTime AghsatShakhsi
        {
            get
            {
                if (_aghsatShakhsi.Year >= 1900)
                    return _aghsatShakhsi;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _aghsatShakhsi = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری گزارش تماس ها
        /// </summary>
        public DateTime CallingLog
        {
            get
            {
                if (_callingLog.Year >= 1900)
                    return _callingLog;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _callingLog = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری اقساط اشخاص
        /// </summary>
        public DateTime AghsatAshkhas
        {
            get
            {
                if (_aghsatAshkhas.Year >= 1900)
                    return _aghsatAshkhas;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _aghsatAshkhas = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری مانده های مشتری
        /// </summary>
        public DateTime ViewCheckM
        {
            get
            {
                if (_viewCheckM.Year >= 1900)
                    return _viewCheckM;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _viewCheckM = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری مانده های حساب
        /// </summary>
        public DateTime ViewCheckSh
        {
            get
            {
                if (_viewCheckSh.Year >= 1900)
                    return _viewCheckSh;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _viewCheckSh = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری سطح حساب تفسیلی عمومی
        /// </summary>
        public DateTime TafsilLevel
        {
            get
            {
                if (_tafsilLevel.Year >= 1900)
                    return _tafsilLevel;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _tafsilLevel = value;
            }
        }
        /// <summary>
        /// تاریخ آخرین بروزآوری ملاقات ها
        /// </summary>
        public DateTime Visit
        {
            get
            {
                if (_visit.Year >= 1900)
                    return _visit;
                else
                    return new DateTime(1900, 1, 1);
            }
            set
            {
                _visit = value;
            }
        }

        #region اطلاعات ذخیره شده

        public SyncInformation()
        {
            // Every new instance, including ones created by JSON deserialization or by Map, starts
            // from the Reset dates rather than from the field initializers.
            Reset();
        }
        public static SyncInformation FromString(string data)
        {
            using (var performanceEntity = new PerfMonitor("FromString", "SyncInformation.cs"))
                try
                {
                    // Any parse failure is logged and rethrown, so callers must handle the
                    // exception themselves; no partial object is returned.
                    return Json.FromJson<SyncInformation>(data, true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
        }
        public override string ToString()
        {
            using (var performanceEntity = new PerfMonitor("ToString", "SyncInformation.cs"))
                try
                {
                    // The JsonIgnore reset flags are left out, so ResetProductGroup and
                    // ResetCustomersGroup are recomputed from the dates after a round trip.
                    return Json.ToStringJson(this);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
        }
        /// <summary>
        /// آیا دسته بندی کالا نیاز به بروز رسانی دارد یا خیر                !!!این خاصیت نباید سریالایز شود
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool ResetProductGroup
        {
            get
            {
                // More than 180 days since ProductGroup means a refresh is due. After Reset the
                // gap is 1000 days, so this reads true until ProductGroup is set to something
                // recent.
                TimeSpan diff = DateTime.Now.Subtract(ProductGroup);
                if (diff.TotalDays > 180)
                    return true;
                else
                    return false;
            }
            set
            {
                // Setting false does nothing, and setting true moves the date back five years.
                // Because the getter floors at 1900, repeated resets stop going further back once
                // the value reaches 1900.
                if (value)
                    ProductGroup = ProductGroup.AddYears(-5);
            }
        }
        /// <summary>
        /// آیا دسته بندی مشتریان نیاز به بروز رسانی دارد یا خیر                           !!!این خاصیت نباید سریالایز شود
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool ResetCustomersGroup
        {
            get
            {
                // Uses the same 180-day threshold as ResetProductGroup, applied to CustomerGroup.
                TimeSpan diff = DateTime.Now.Subtract(CustomerGroup);
                if (diff.TotalDays > 180)
                    return true;
                else
                    return false;
            }
            set
            {
                // Only true has an effect, moving CustomerGroup back five years; false leaves it
                // unchanged.
                if (value)
                    CustomerGroup = CustomerGroup.AddYears(-5);
            }
        }
        #endregion

        #region Reset
        /// <summary>
        /// Product, Customer and HesabTree have no floor or initializer and are not touched by
        /// Reset, so they stay at DateTime.MinValue until assigned.
        /// </summary>
        public DateTime Product { get; set; }
        public DateTime Customer { get; set; }
        /// <summary>
        /// تاریخ آخرین بروزآوری حساب های نهایی
        /// </summary>
        public DateTime HesabTree { get; set; }
        //موارد ریست در تنظیمات قبلی        
        public bool CusGroupReset { get; set; }
        /// <summary>
        /// These reset flags are plain stored values with no link to the date-based
        /// ResetProductGroup and ResetCustomersGroup properties.
        /// </summary>
        public bool PrdGroupReset { get; set; }
        public bool CustomerReset { get; set; }
        public bool ProductReset { get; set; }
        public bool AghsatAshkhasReset { get; set; }
        public bool AghsatShakhsiReset { get; set; }
        public bool CallingLogReset { get; set; }
        public bool ViewCheckMReset { get; set; }
        public bool ViewCheckShReset { get; set; }
        public bool TafsilLevelReset { get; set; }
        public bool PrdVahedReset { get; set; }
        public bool DepotReset { get; set; }
        public bool CusTitleReset { get; set; }
        public bool HesabTreeReset { get; set; }
        public bool DescReset { get; set; }
        public bool VisitReset { get; set; }

        #region ویژگی های بالا گذاری تنظیمات
        /// <summary>
        /// وضعیت بروز رسانی لیست قیمت
        /// </summary>
        public bool LastPrice_isSyncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری قیمت روی سرور
        /// </summary>
        public DateTime LastPrice_Syncing { get; set; }
        /// <summary>
        /// وضعیت بروز رسانی سفارشات
        /// </summary>
        public bool Order_isSyncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری سفارشات روی سرور
        /// </summary>
        public DateTime Order_Syncing { get; set; }
        /// <summary>
        /// وضعیت بروز رسانی پرداخت
        /// </summary>
        public bool Pardakht_isSyncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری پرداخت روی سرور
        /// </summary>
        public DateTime Pardakht_Syncing { get; set; }
        /// <summary>
        /// وضعیت بروز رسانی مشتری
        /// </summary>
        public bool Customer_isSyncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری مشتری روی سرور
        /// </summary>
        public DateTime Customer_Syncing { get; set; }
        /// <summary>
        /// وضعیت بروز رسانی خدمات
        /// </summary>
        public bool Product_isSyncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری خدمات روی سرور
        /// </summary>
        public DateTime Product_Syncing { get; set; }
        /// <summary>
        /// وضعیت بروز رسانی دریافت ها
        /// </summary>
        public bool Reception_isSyncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری دریافت ها روی سرور
        /// </summary>
        public DateTime Reception_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری تنظیمات
        /// </summary>
        public DateTime Setting_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری کاربران
        /// </summary>
        public DateTime User_Syncing { get; set; }
        /// <summary>
        /// تاریخ آخرین بروزآوری حساب های قابل تسویه
        /// </summary>
        public DateTime HesabTree_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری دسته بندی مشتری
        /// </summary>
        public DateTime CustomerGroup_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری عنوان مشتری
        /// </summary>
        public DateTime CustomerTitle_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری ملاقات
        /// </summary>
        public DateTime Visit_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری واحد کالا
        /// </summary>
        public DateTime ProductVahed_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری سطح حساب تفصیلی عمومی
        /// </summary>
        public DateTime TafsilLevel_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری دسته بندی خدمات
        /// </summary>
        public DateTime ProductGroup_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری انبار
        /// </summary>
        public DateTime Depot_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری تیکت
        /// </summary>
        public DateTime Ticket_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری جزئیات تیکت
        /// </summary>
        public DateTime TicketDet_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری طرفین تیکت
        /// </summary>
        public DateTime TicketPart_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری وضعیت تیکت
        /// </summary>
        public DateTime TicketStatus_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری شرح ها
        /// </summary>
        public DateTime Desc_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری اقساط اشخاص
        /// </summary>
        public DateTime AghsatAshkhas_Syncing { get; set; }
        /// <summary>
        /// آخرین زمان بروزآوری اقساط شخصی
        /// </summary>
        public DateTime AghsatShakhsi_Syncing { get; set; }
        #endregion

        /// <summary>
        /// Moves most per-kind timestamps to 1000 days ago, which is beyond the 180-day threshold,
        /// so both computed reset flags read true. The _Syncing fields, the reset flags and several
        /// dates are left as they are.
        /// </summary>
        public void Reset()
        {
            try
            {
                // One shared value is taken so that every field gets exactly the same instant.
                DateTime _date = DateTime.Now.AddDays(-1000);

                ProductGroup = _date;
                ProductVahed = _date;
                Depot = _date;
                CustomerGroup = _date;
                CustomerTitle = _date;
                Setting = _date;
                User = _date;
                FileInfo = _date;
                Delivery = _date;
                News = _date;
                HyperLink = _date;
                ContactUs = _date;
                Order = _date;
                Pardakht = _date;
                Reception = _date;
                Visit = _date;
                AghsatAshkhas = _date;
                AghsatShakhsi = _date;
                ViewCheckSh = _date;
                TafsilLevel = _date;
                ViewCheckM = _date;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failure partway through can leave some
                // fields reset and others not.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// There is nothing to release; this exists only to satisfy IDisposable for using blocks.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

        #region Map
        /// <summary>
        /// تنظیمات نسخه سروری
        /// </summary>
        /// <param name="source">تنظیمات نسخه ماژول</param>
        /// <param name="destination">تنظیمات نسخه سروری - اگر در ابتدا مقداری داشته باشد نسبت به پر کردن آن عمل خواهد شد - در غیر اینصورت مقدار جدیدی ایجاد می شود</param>
        /// <returns></returns>
        public SyncInformation Map(SyncInformation source, SyncInformation destination = null)
        {
            try
            {
                // A null source always gives a null result, even when a destination was passed in,
                // so the caller's destination object is not returned in that case.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                if (destination == null)
                    destination = new SyncInformation();

                // The getters apply the 1900 floor, so a source value before 1900 arrives in the
                // destination as 1 January 1900.
                destination.LastPrice = source.LastPrice;
                destination.ProductGroup = source.ProductGroup;
                destination.ProductVahed = source.ProductVahed;
                destination.Depot = source.Depot;
                destination.CustomerGroup = source.CustomerGroup;
                destination.CustomerTitle = source.CustomerTitle;
                destination.Setting = source.Setting;
                destination.User = source.User;
                destination.FileInfo = source.FileInfo;
                destination.Delivery = source.Delivery;
                destination.News = source.News;
                destination.HyperLink = source.HyperLink;
                destination.ContactUs = source.ContactUs;
                destination.Order = source.Order;
                destination.Reception = source.Reception;
                destination.Pardakht = source.Pardakht;
                destination.AghsatShakhsi = source.AghsatShakhsi;
                destination.CallingLog = source.CallingLog;
                destination.AghsatAshkhas = source.AghsatAshkhas;
                destination.ViewCheckM = source.ViewCheckM;
                destination.ViewCheckSh = source.ViewCheckSh;
                destination.TafsilLevel = source.TafsilLevel;
                destination.Visit = source.Visit;
                // These two lines must come after the ProductGroup and CustomerGroup copies. Each
                // copies a computed flag, and a true value then moves the just-copied date back a
                // further five years, so the destination can end up older than the source.
                destination.ResetProductGroup = source.ResetProductGroup;
                destination.ResetCustomersGroup = source.ResetCustomersGroup;
                destination.Product = source.Product;
                destination.Customer = source.Customer;
                // The ticket, Desc and other fields without a public date property are not copied
                // here, so the destination keeps its own values for them.
                destination.HesabTree = source.HesabTree;

                //#########ResetSection
                destination.CusGroupReset = source.CusGroupReset;
                destination.PrdGroupReset = source.PrdGroupReset;
                destination.CustomerReset = source.CustomerReset;
                destination.ProductReset = source.ProductReset;
                destination.AghsatAshkhasReset = source.AghsatAshkhasReset;
                destination.AghsatShakhsiReset = source.AghsatShakhsiReset;
                destination.CallingLogReset = source.CallingLogReset;
                destination.ViewCheckMReset = source.ViewCheckMReset;
                destination.ViewCheckShReset = source.ViewCheckShReset;
                destination.TafsilLevelReset = source.TafsilLevelReset;
                destination.PrdVahedReset = source.PrdVahedReset;
                destination.DepotReset = source.DepotReset;
                destination.CusTitleReset = source.CusTitleReset;
                destination.HesabTreeReset = source.HesabTreeReset;
                destination.DescReset = source.DescReset;
                destination.VisitReset = source.VisitReset;

                //ویژگی های بالاگزاری تنظیمات
                destination.LastPrice_isSyncing = source.LastPrice_isSyncing;
                destination.LastPrice_Syncing = source.LastPrice_Syncing;
                destination.Order_isSyncing = source.Order_isSyncing;
                destination.Order_Syncing = source.Order_Syncing;
                destination.Pardakht_isSyncing = source.Pardakht_isSyncing;
                destination.Pardakht_Syncing = source.Pardakht_Syncing;
                destination.Customer_isSyncing = source.Customer_isSyncing;
                destination.Customer_Syncing = source.Customer_Syncing;
                destination.Product_isSyncing = source.Product_isSyncing;
                destination.Product_Syncing = source.Product_Syncing;
                destination.Reception_isSyncing = source.Reception_isSyncing;
                destination.Reception_Syncing = source.Reception_Syncing;
                destination.Setting_Syncing = source.Setting_Syncing;
                destination.User_Syncing = source.User_Syncing;
                destination.HesabTree_Syncing = source.HesabTree_Syncing;
                destination.CustomerGroup_Syncing = source.CustomerGroup_Syncing;
                destination.CustomerTitle_Syncing = source.CustomerTitle_Syncing;
                destination.Visit_Syncing = source.Visit_Syncing;
                destination.ProductVahed_Syncing = source.ProductVahed_Syncing;
                destination.TafsilLevel_Syncing = source.TafsilLevel_Syncing;
                destination.ProductGroup_Syncing = source.ProductGroup_Syncing;
                destination.Depot_Syncing = source.Depot_Syncing;
                destination.Ticket_Syncing = source.Ticket_Syncing;
                destination.TicketDet_Syncing = source.TicketDet_Syncing;
                destination.TicketPart_Syncing = source.TicketPart_Syncing;
                destination.TicketStatus_Syncing = source.TicketStatus_Syncing;
                destination.Desc_Syncing = source.Desc_Syncing;
                destination.AghsatAshkhas_Syncing = source.AghsatAshkhas_Syncing;
                destination.AghsatShakhsi_Syncing = source.AghsatShakhsi_Syncing;
            }
            catch (Exception ex)
            {
                // On an exception the log entry is written and the partly filled destination is
                // still returned.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// تنظیمات نسخه سروری
        /// </summary>
        /// <param name="source">تنظیمات نسخه ماژول</param>
        /// <param name="destination">تنظیمات نسخه سروری - اگر در ابتدا مقداری داشته باشد نسبت به پر کردن آن عمل خواهد شد - در غیر اینصورت مقدار جدیدی ایجاد می شود</param>
        /// <returns></returns>
        public List<SyncInformation> MapList(IEnumerable<SyncInformation> source, List<SyncInformation> destination = null)
        {
            // Each element is mapped with this instance's Map; a destination list, when given, is
            // passed on to MapperUtilities.
            return PacketParser.Mapping.MapperUtilities.MapList<SyncInformation, SyncInformation>(source, this, destination);
        }
        #endregion
    }
}
