using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.Settings.Accounting;
using PacketParser.Settings.Host;
using PacketParser.Settings.PayOnline;

namespace PacketParser.Entities
{
    /// <summary>
    /// Each long-named property has a short-named twin over the same storage. Both sides are
    /// serialized, and whichever is written last wins.
    /// </summary>
    [Serializable]
    public class WebUserInformation : Serializable<WebUserInformation>, IUserInformation
    {
        /// <summary>
        /// آدرس سرور پیام های رسانه ای و سرور کش
        /// </summary>
        public string CacheApiURL { get; set; } = "";

        /// <summary>
        /// آدرس درگاه پرداخت آنلاین مربوط به این سایت
        /// </summary>
        public string PaymentURL { get; set; } = "";
        /// <summary>
        /// Every short alias below reads and writes the same value as its full-named property.
        /// Renaming one side without the other changes the wire format.
        /// </summary>
        public string PU { get => PaymentURL; set => PaymentURL = value; }

        /// <summary>
        /// نام و نام خانوادگی کاربر برای انالین پرداختی ها استفاده می شود و می تواند هر نام دلخواهی را شامل گردد
        /// </summary>
        public string UserName { get; set; } = "";
        public string UN { get => UserName; set => UserName = value; }
        /// <summary>
        /// ایمیل کاربر جهت برقراری ارتباط پشتیبانی و انالین پی
        /// </summary>
        public string UserEmail { get; set; } = "";
        public string UE { get => UserEmail; set => UserEmail = value; }
        public string UM { get => UserMobile; set => UserMobile = value; }
        /// <summary>
        /// موبایل کاربر جهت برقراری ارتباط پشتیبانی و انالین پی
        /// </summary>
        public string UserMobile { get; set; } = "";
        /// <summary>
        /// شماره منحصر به فرد یوزر
        /// </summary>
        public int UserId { get; set; }
        public int UI { get => UserId; set => UserId = value; }
        /// <summary>
        /// مشخص کردن شماره دپارتمان  یوزر. کلیه سندها و حسابها و ... دقیقا مقدار این فیلد را با خود در خود ذخیره می کنند
        /// </summary>
        public short DepId { get; set; }
        public short DI { get => DepId; set => DepId = value; }
        /// <summary>
        /// این شماره مشخص کننده پيشفرضهای حسابداری فک ها و دسترسی های کاربری می باشد
        /// </summary>
        public short UserAccId { get; set; }
        public short AI { get => UserAccId; set => UserAccId = value; }
        /// <summary>
        /// Guid مشخص کننده دسترسی های کلی حسابداری از جمله تنظیمات پیش فرض فک ها و انبار ها و همچنین امکان اضافه کردن تنظیمات جدید
        /// </summary>
        public Guid UserDepGuid { get; set; }
        /// <summary>
        /// Guid حساب های کاربر شامل تنظیمات پیش فرض و ... همچنین امکان اضافه کردن تنظیمات جدید
        /// </summary>
        public Guid UserAccGuid { get; set; } 
        public Guid Z10 { get => UserAccGuid; set => UserAccGuid = value; }
        public Sync SyncInfo { get; set; }
        public Sync SI { get => SyncInfo; set => SyncInfo = value; }
        /// <summary>
        /// روش قدیمی
        /// </summary>
        public ENSource Source { get; set; }
        /// <summary>
        /// DefaultValue lets serializers that honor it omit S when Source is the enum default.
        /// </summary>
        [DefaultValue(default(ENSource))]
        public ENSource S { get => Source; set => Source = value; }
        /// <summary>
        /// در این متغیر می توان وضعیت های انتقال همچنین اطلاعات تنظیمات انتقال را تعیین کرد
        /// </summary>
        public WebUserAcc UserAcc { get; set; }
        public WebUserAcc U1 { get => UserAcc; set => UserAcc = value; }
        public AccGlobalSettings GlobalSettings { get; set; }
        public AccGlobalSettings GS { get => GlobalSettings; set => GlobalSettings = value; }
        public LastSavedNumbers LastSaved { get; set; }
        public LastSavedNumbers LS { get => LastSaved; set => LastSaved = value; }
        public WebCus CustomerInfo { get; set; }
        public WebCus CI { get => CustomerInfo; set => CustomerInfo = value; }
        public WebOrder Order { get; set; }
        public WebOrder O { get => Order; set => Order = value; }
        public DateTime UR { get => UserRegisterDateM; set => UserRegisterDateM = value; }
        public DateTime UserRegisterDateM { get; set; } = DateTime.Now;
        /// <summary>
        /// تاریخ اتمام پشتیبانی
        /// </summary>
        public DateTime UserExpireDateM { get; set; } = DateTime.Now;
        public DateTime ED { get => UserExpireDateM; set => UserExpireDateM = value; }
        /// <summary>
        /// دایرکتوری فایل های مربوط به آفر و تصاویر سایت را مشخص می کند
        /// </summary>
        public string RelativePath { get; set; } = "";
        public string RP { get => RelativePath; set => RelativePath = value; }
        /// <summary>
        /// توضیحات یوزر
        /// </summary>
        public string UserDescription { get; set; } = "";
        public string UD { get => UserDescription; set => UserDescription = value; }
        public bool GpsEnable { get; set; }
        public bool GE { get => GpsEnable; set => GpsEnable = value; }
        /// <summary>
        /// ادرس کنونی سایت
        /// </summary>
        public string SiteUrl { get; set; } = "";
        public string SU { get => SiteUrl; set => SiteUrl = value; }
        public SiteType SiteType { get; set; }
        [DefaultValue(default(SiteType))]
        public SiteType ST { get => SiteType; set => SiteType = value; }
        public bool AndroidPrint { get; set; }
        public bool AP { get => AndroidPrint; set => AndroidPrint = value; }
        List<AndroidPrintStyle> androidPrintStyles;
        /// <summary>
        /// سبک چاپ های اندروید برای کاربر تعیین شده
        /// </summary>
        public List<AndroidPrintStyle> AndroidPrintStyles
        {
            // The getter returns a new copy of the list, so adding to the returned list never
            // changes the stored one. Assign a whole list to change it.
            get => androidPrintStyles?.ToList();
            set => androidPrintStyles = value;
        }
        /// <summary>
        /// O1 shares the AndroidPrintStyles storage and returns a copy in the same way.
        /// </summary>
        public List<AndroidPrintStyle> O1 { get => androidPrintStyles?.ToList(); set => androidPrintStyles = value; }

        public bool IsHaveTicketting { get; set; }
        public bool O2 { get => IsHaveTicketting; set => IsHaveTicketting = value; }
        /// <summary>
        /// کد حساب یک واقعی می باشد
        /// حساب درختی دارای پارامترهای زیر می باشد
        ///------------------------------------------   
        /// نام واحد جز آخرین واحد حساب است و اینجام تکرار شده است
        /// گره حساب
        /// سطح حساب : واحد(جز)
        /// کد واقعی : کد حساب درختی
        /// کد واقعی یک واقعی
        /// کد گروه کل
        /// کد گروه معین
        /// کد واقعی
        /// کد واقعی دوازده رقم
        /// کد حساب قابل انتخاب
        /// کد مرجع در دیتابیس عمومی
        /// حساب مشتری
        /// شماره حساب
        /// کد تب مرجع
        /// کد گروه بندی طرف حساب
        /// </summary>
        public WebHesabTree HesabInfo { get; set; }

        public WebHesabTree HI { get => HesabInfo; set => HesabInfo = value; }

        /// <summary>
        /// دسترسی عمومی به شماره حساب من در درختواره حساب
        /// </summary>
        [JsonIgnore]
        public int HesabTreeId => HesabInfo?.Id ?? 0;

        /// <summary>
        /// مشخص کردن دپارتمان حسابداری کاربر
        /// </summary>
        public Guid UserAccDep { get; set; } = Guid.Empty;
        /// <summary>
        /// عنوان دپارتمان مرکز فروش
        /// </summary>
        public string DepartmentDescription { get; set; } = "";

        public string DD { get => DepartmentDescription; set => DepartmentDescription = value; }
        /// <summary>
        /// متا توضیحات مربوط به سایت
        /// </summary>
        public string MetaDescription { get; set; } = "";
        public string MD { get => MetaDescription; set => MetaDescription = value; }
        /// <summary>
        /// کلید واژه متا
        /// </summary>
        public string MetaKeyword { get; set; } = "";
        public string MK { get => MetaKeyword; set => MetaKeyword = value; }
        /// <summary>
        /// اسکریپت برای ساخت صفحات اختصاصی جدید مانند فرود میباشد
        /// </summary>
        public string Script { get; set; } = "";
        public string S1 { get => Script; set => Script = value; }
        /// <summary>
        /// اسکریپت و استایل های سربرگ
        /// </summary>
        public string ScriptHeader { get; set; } = "";
        public string SH { get => ScriptHeader; set => ScriptHeader = value; }
        public string ScriptFooter { get; set; } = "";
        public string SF { get => ScriptFooter; set => ScriptFooter = value; }
        /// <summary>
        /// اسکریپت شماره گذار
        /// </summary>
        public string ScriptCounter { get; set; } = "";
        public string SC { get => ScriptCounter; set => ScriptCounter = value; }
        /// <summary>
        /// اسکریپت نماد اعتماد الکترانیکی
        /// </summary>
        public string ScriptEnamad { get; set; } = "";
        public string SE { get => ScriptEnamad; set => ScriptEnamad = value; }
        List<SocialNetwork> listSocialNetworks;
        public List<SocialNetwork> LstSocialNetwork
        {
            // Same copy-on-read rule as AndroidPrintStyles, shared with SN.
            get => listSocialNetworks?.ToList(); set => listSocialNetworks = value;
        }
        public List<SocialNetwork> SN { get => listSocialNetworks?.ToList(); set => listSocialNetworks = value; }
        /// <summary>
        /// تنظیمات خدمات مشتری شامل آنلاین پرداخت می باشد
        /// </summary>
        public PayOnlineGlobalSettings PayOnline { get; set; }
        public PayOnlineGlobalSettings PO { get => PayOnline; set => PayOnline = value; }
        /// <summary>
        /// گروه برای مشتری های سایت می توان تعیین کرد. این گروه فقط برای مشتریهای قابل رویت می باشد
        /// </summary>
        public Guid DefaultCusGroup { get; set; }
        /// <summary>
        /// تاریخ زمان فعلی سرور
        /// </summary>
        public DateTime CurrentServerTime { get; set; } = DateTime.Now;

        public DateTime CD { get => CurrentServerTime; set => CurrentServerTime = value; }
        /// <summary>
        /// HS aliases this same array without copying it, so changes through either name are
        /// visible through both.
        /// </summary>
        public byte[] HashedPassword { get; set; }

        public byte[] HS { get => HashedPassword; set => HashedPassword = value; }
        List<MediaLinks> listMediaLinkses;
        public List<MediaLinks> LstMediaLinks
        {
            // Returns a copy. HT reads and writes the same field.
            get => listMediaLinkses?.ToList();
            set => listMediaLinkses = value;
        }
        public List<MediaLinks> HT { get => listMediaLinkses?.ToList(); set => listMediaLinkses = value; }

        public Guid? TafsilGuid { get; set; }

        /// <summary>
        /// Nullable alias for TafsilGuid.
        /// </summary>
        public Guid? a { get => TafsilGuid; set => TafsilGuid = value; }

        public Guid UserAccountingGuid { get; set; }

        public List<UserAccCompact> UserAccCompacts { get; set; }
    }

    /// <summary>
    /// Social network link. Each short property mirrors a full-named one.
    /// </summary>
    public class SocialNetwork
    {

        /// <summary>
        /// مسیر عکس آیکون
        /// </summary>
        public string Icon { get; set; } = "";
        public string I { get => Icon; set => Icon = value; }
        /// <summary>
        /// تیتر پیام
        /// </summary>
        public string Name { get; set; } = "";
        public string N { get => Name; set => Name = value; }

        /// <summary>
        /// ادرس لینک مستقیم
        /// </summary>
        public string Url { get; set; } = "";
        public string U { get => Url; set => Url = value; }
    }
    /// <summary>
    /// Media link. HY, HW and HZ alias Url, Title and Description.
    /// </summary>
    public class MediaLinks
    {
        /// <summary>
        /// ادرس لینک مستقیم
        /// </summary>
        public string Url { get; set; } = "";
        public string HY { get => Url; set => Url = value; }
        /// <summary>
        /// تیتر پیام
        /// </summary>
        public string Title { get; set; } = "";
        /// <summary>
        /// تیتر پیام
        /// </summary>
        public string HW { get => Title; set => Title = value; }
        /// <summary>
        /// توضیحات تکمیلی و اظظار قبل از کلیک بر روی پیام
        /// </summary>
        public string Description { get; set; } = "";
        public string HZ { get => Description; set => Description = value; }
    }
}
