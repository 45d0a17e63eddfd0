/*
 * Declares the shared numeric codes used across the parser: packet method codes, entity and log
 * parts, file storage areas, account kinds, notification, payment, language and licence levels,
 * plus one interface for entities that carry a Guid and a modification time. Many members carry a
 * PersianName attribute holding a display label. FileManagement_Parts members also carry local and
 * remote path attributes, LanguageTypes members carry a KeyName, and EnumRegexType keeps a regular
 * expression in its Description attribute. Several enums give extra names to an existing value, so
 * two names can stand for one number. A member without an explicit value takes the previous value
 * plus one, so inserting a member ahead of implicit ones renumbers everything after it.
 */
using System;
using System.ComponentModel;
using static PacketParser.PersianNameAttribute;
using static PacketParser.LocalFilePathAttribute;
using static PacketParser.RemoteFilePathAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// Short-backed codes 0 to 3 for the kind of Telegram target. Every value is explicit, so
    /// reordering these lines does not renumber them.
    /// </summary>
    public enum EnTelegramType : short
    {
        UserName = 0,
        Chanel = 1,
        Mobile = 2,
        Group = 3,
    }

    /// <summary>
    /// An unset field of this type reads as General, because General is 0.
    /// </summary>
    public enum HozoorPackage : short
    {
        [PersianName("عمومی")]
        General = 0,
        [PersianName("باشگاهی")]
        Bashgahi = 1,

    }

    /// <summary>
    /// NotDetect is 0 and is therefore the default. Non = 3 carries no PersianName, so a label
    /// lookup through that attribute finds nothing for it.
    /// </summary>
    public enum EnTerminalType : short
    {
        [PersianName("NotDetect")]
        NotDetect = 0,
        [PersianName("S200")]
        S200 = 1,
        [PersianName("S300")]
        S300 = 2,
        Non = 3,
    }

    /// <summary>
    /// Call and modem states with explicit values; 7 is skipped, so casting 7 gives an unnamed
    /// value. IncommingCall (3) and IncomingCall (11) are separate numbers despite their similar
    /// names, as are MissedCall (1) and MissCall (14). A switch that handles one of each pair does
    /// not catch the other.
    /// </summary>
    public enum EnumNotification : short
    {
        [PersianName("نامشخص")]
        None = 0,
        [PersianName("از دست رفته")]
        MissedCall = 1,
        [PersianName("res2")]
        res2 = 2,
        [PersianName("زنگ خوردن")]
        IncommingCall = 3,
        [PersianName("در جریان")]
        ConversationStarted = 4,
        [PersianName("پایان یافته")]
        ConversationFinished = 5,
        [PersianName("res1")]
        res1 = 6,
        [PersianName("برقراری ارتباط با مودم")]
        Connected = 8,
        [PersianName("قطع ارتباط از با مودم")]
        Disconnected = 9,
        [PersianName("قطع ارتباط خط متصل")]
        LineDisconnect = 10,
        /// <summary>
        /// Members 11 to 17 have no PersianName, unlike every member above them.
        /// </summary>
        IncomingCall = 11,
        Comuinication = 12,
        NoReply = 13,
        MissCall = 14,
        AmiConnect = 15,
        AmiDisConnect = 16,
        LineUnregistered = 17,
    }

    /// <summary>
    /// Because None is 0, a default EncryptionType means no encryption.
    /// </summary>
    public enum EncryptionType
    {
        None = 0,
        Custom = 1,

    }

    /// <summary>
    /// PublicKey and Ping are aliases of publicKey (4) and ping (1), so they compare equal.
    /// IsSecure takes 10 and is a different value from IsSecured (7). For 4 or 1, Enum.ToString may
    /// return either of the two names, so comparing values is reliable where comparing name strings
    /// is not.
    /// </summary>
    public enum EnServerMessageInstruction
    {
        none = 0,
        ping = 1,
        pongExists = 2,
        pongNotExists = 3,
        publicKey = 4,
        symmetricKey = 5,
        setting = 6,
        IsSecured = 7,
        ClientSettings = 8,
        Exit = 9,
        PublicKey = publicKey,
        IsSecure = 10,
        Ping = ping,
    }

    /// <summary>
    /// Hazine through None have no explicit value and count on from Customers = 1: Hazine 2,
    /// Bardasht 3, Sandogh 4, Bank 5, temp6 to temp9 6 to 9, Hesab 10, None 11. Adding a line among
    /// them shifts every later one. 12 is unused. Service 13, Sazman 14, Taf 21, Kol 24, Tafsil 25
    /// and Other 27 are explicit.
    /// </summary>
    public enum HesabType : short
    {
        All = 0,
        Customers = 1,   //حسابها ی تفضیلی مشتری
        Hazine, //حسابها ی تفضیلی هزینه
        Bardasht,   //حسابها ی تفضیلی برداشت
        Sandogh,    //حسابها ی تفضیلی صندوق
        Bank,   //بانک
        temp6,
        temp7,
        temp8,
        temp9,
        Hesab,//حساب
        None,
        /// <summary>
        /// Banks through Hazineh reuse numbers declared above and add no new codes. For example,
        /// Person and Customer both equal Customers (1), and Expenses, Account and Hazineh all
        /// equal Hazine (2).
        /// </summary>
        Banks = Bank,
        sandogh = Sandogh,
        Service = 13,
        Sazman = 14,
        Person = Customers,
        Expenses = Hazine,
        Loss = Bardasht,
        Box = Sandogh,
        TempHesab = Hesab,
        Customer = Customers,
        Taf = 21,
        Account = Hazine,
        Withdraw = Bardasht,
        Kol = 24,
        Tafsil = 25,
        Hazineh = Hazine,
        Other = 27,
    }

    /// <summary>
    /// Implicit counting from All = 0 gives Single 1, Article 2, temp3 to temp9 3 to 9, Special 10
    /// and Popup 11. Removing a temp member would renumber Special and Popup.
    /// </summary>
    public enum NewsType
    {
        All = 0,
        Single,
        Article,
        temp3,
        temp4,
        temp5,
        temp6,
        temp7,
        temp8,
        temp9,
        Special,
        Popup
    }

    /// <summary>
    /// Counting from None = 0 gives all 1, Between 2, Last 3 and inDate 4.
    /// </summary>
    public enum GardeshHesab : short
    {
        None = 0,
        all,
        Between,
        Last,
        inDate,
    }

    /// <summary>
    /// Every value is explicit; None (0) is what an unset field holds.
    /// </summary>
    public enum PardakhtSt
    {
        None = 0,
        Usual = 1,
        Deleted = 2
    }

    /// <summary>
    /// Upload takes 1 implicitly after Backup = 0.
    /// </summary>
    public enum EventLoggerType : int
    {
        Backup = 0,
        Upload
    }

    /// <summary>
    /// Each language carries a Persian label and a KeyName spelled exactly like the member,
    /// including Arbic and EnterNational. Values are explicit, from 0 to 5.
    /// </summary>
    public enum LanguageTypes : short
    {

        [PersianName("فارسی")]
        [MultiLangaugeAttribute.KeyName("Farsi")]
        Farsi = 0,
        [MultiLangaugeAttribute.KeyName("Arbic")]
        [PersianName("عربی")]
        Arbic = 1,
        [MultiLangaugeAttribute.KeyName("English")]
        [PersianName("انگلیسی")]
        English = 2,
        [MultiLangaugeAttribute.KeyName("Spanish")]
        [PersianName("اسپانیایی")]
        Spanish = 3,
        [MultiLangaugeAttribute.KeyName("Turkish")]
        [PersianName("ترکی")]
        Turkish = 4,
        [MultiLangaugeAttribute.KeyName("EnterNational")]
        [PersianName("بین المللی")]
        EnterNational = 5
    }

    /// <summary>
    /// None has no written value but still gets 0, as the first member. It carries a label while
    /// Current = 4 does not.
    /// </summary>
    public enum PaymentMethod : int
    {
        [PersianName("افزایش اعتبار")]
        None,

        // Pay as you go
        [PersianName("انلاین")]
        Online = 1,

        // Credit
        [PersianName("کسر از اعتبار")]
        Credit = 2,

        [PersianName("در محل")]
        InPlace = 3,
        Current = 4,
    }

    /// <summary>
    /// Alert is 0 and so the default. Linear = 3 is the only member without a PersianName.
    /// </summary>
    public enum Mode : int
    {
        [PersianName("Alert")]
        Alert = 0,

        [PersianName("SaveInPhone")]
        SaveInPhone = 1,

        [PersianName("SaveInSim")]
        SaveInSim = 2,
        Linear = 3,
    }

    /// <summary>
    /// Zarori is 0, so an unset priority reads as the first, Zarori, level.
    /// </summary>
    public enum NotePirority : short
    {
        [PersianName("ضروری")]
        Zarori = 0,
        [PersianName("مهم")]
        Mohem = 1,
        [PersianName("معمولی")]
        Mamoli = 2
    }

    /// <summary>
    /// All = 4 lives in the same type as the real states, so a value meant as "any status" can be
    /// stored wherever a status can. UnRead (0) is the default.
    /// </summary>
    public enum NoteStatus : short
    {
        [PersianName("خوانده نشده")]
        UnRead = 0,
        [PersianName("خوانده شده")]
        Read = 1,
        [PersianName("بسته شده")]
        Closed = 2,
        [PersianName("حذف شده")]
        Deleted = 3,
        [PersianName("همه")]
        All = 4
    }

    /// <summary>
    /// LkIsDissconnected and Activating take 1 and 2 implicitly, then the tiers jump to 1000, 2000,
    /// 3000 and 10000. A numeric test such as level &gt;= ForoshgahiSade is therefore false for
    /// none, LkIsDissconnected and Activating.
    /// </summary>
    public enum Level_Accounting : int
    {
        none = 0,
        LkIsDissconnected,
        Activating,
        ForoshgahiSade = 1000,
        ForoshgahiMotavaset = 2000,
        ForoshgahiPishrafteh = 3000,
        Jame = 10000
    }

    /// <summary>
    /// Accept is 0, so an unset status reads as Accept, not Reject.
    /// </summary>
    public enum MessageStatus : short
    {
        Accept = 0,
        Reject = 1
    }

    /// <summary>
    /// Method codes. Implicit members count on from the last explicit one: ErrorHandler 1 through
    /// File 9, CustomerGroup 11 to HesabTree 13, GPS 15 to Sync 19, News 21 through Packet 31,
    /// Modem 83, ViewCheckSh 86, CallingLog 88 and LastPrice 89. The numbers 74 to 79, 84 and 90
    /// have no name.
    /// </summary>
    public enum PacketType : int // methodCode
    {
        [PersianName("نامشخص")]
        none = 0,
        [PersianName("خطا")]
        ErrorHandler,
        [PersianName("لاگین")]
        Login,
        [PersianName("کالا")]
        Product,
        [PersianName("اشخاص")]
        Customer,
        [PersianName("فاکتور")]
        PishFactor,
        [PersianName("دریافت")]
        Reception,
        [PersianName("پرداخت")]
        Pardakht,
        [PersianName("ErrorHandleSum")]
        ErrorHandleSum,
        [PersianName("فایل")]
        File,
        /// <summary>
        /// ProductGroup = 10, Depot = 14, ContactUs = 20 and Barcode = 32 restate the number that
        /// counting would give anyway. Adding a member just above one of them gives the new member
        /// that same number, which C# accepts without any error.
        /// </summary>
        [PersianName("گروه کالا")]
        ProductGroup = 10,
        [PersianName("گروه اشخاص")]
        CustomerGroup,
        [PersianName("عنوان اشخاص")]
        CustomerTitle,
        [PersianName("حساب ها")]
        HesabTree,
        [PersianName("انبار")]
        Depot = 14,
        [PersianName("جی پی اس")]
        GPS,
        [PersianName("موجودی کالا")]
        PrdAnbarRelation,
        [PersianName("تنظیمات")]
        ApplicationSetting,
        [PersianName("واحد کالا")]
        ProductVahed,
        [PersianName("سینک")]
        Sync,
        [PersianName("تماس با ما")]
        ContactUs = 20,
        [PersianName("اخبار")]
        News,
        [PersianName("گردش تفصیل")]
        GardeshTafsili,
        [PersianName("هایپر لینک")]
        HyperLink,
        [PersianName("ناتیفیکیشن")]
        Notification,
        [PersianName("Send2Friend")]
        Send2Friend,
        [PersianName("کاربر حسابداری")]
        UserAcc,
        [PersianName("گردش حساب")]
        GardeshHesab,

        [PersianName("دلیوری")]
        Delivery,

        [PersianName("پیام تلگرامی")]
        TelegramMessage,
        [PersianName("Script")]
        Script,
        [PersianName("Packet")]
        Packet,
        [PersianName("بارکد")]
        Barcode = 32,
        [PersianName("آدرس مشتری")]
        CustomerAddress = 33,
        [PersianName("ExecuteQuery")]
        ExecuteQuery = 34,
        [PersianName("تیکت")]
        Ticket = 35,
        [PersianName("اقلام تیکت")]
        TicketDet = 36,
        [PersianName("TicketPart")]
        TicketPart = 37,
        [PersianName("TicketStatus")]
        TicketStatus = 38,
        [PersianName("شرح آماده")]
        Desc = 39,

        #region Hozoor
        /// <summary>
        /// Attendance codes 40 to 73 are explicit and equal the EntityPart numbers for the same
        /// names.
        /// </summary>
        [PersianName("AttendanceBank")]
        AttendanceBank = 40,
        [PersianName("AttendanceBankHesabType")]
        AttendanceBankHesabType = 41,
        [PersianName("AttendanceBaseYearsSalary")]
        AttendanceBaseYearsSalary = 42,
        [PersianName("AttendanceGharardad")]
        AttendanceGharardad = 43,
        [PersianName("AttendanceGroupSanavat")]
        AttendanceGroupSanavat = 44,
        [PersianName("AttendancePerEisar")]
        AttendancePerEisar = 45,
        [PersianName("AttendancePerKhedmat")]
        AttendancePerKhedmat = 46,
        [PersianName("AttendancePerKhedmatPlace")]
        AttendancePerKhedmatPlace = 47,
        [PersianName("AttendancePerPart")]
        AttendancePerPart = 48,
        [PersianName("AttendancePerSalaryType")]
        AttendancePerSalaryType = 49,
        [PersianName("AttendancePerTypeEstekhdam")]
        AttendancePerTypeEstekhdam = 50,
        [PersianName("AttendancePerWorkTitle")]
        AttendancePerWorkTitle = 51,
        [PersianName("AttendancePerson")]
        AttendancePerson = 52,
        [PersianName("AttendancePersonGroup")]
        AttendancePersonGroup = 53,
        [PersianName("AttendancePersonTitle")]
        AttendancePersonTitle = 54,
        [PersianName("AttendanceAttSanad")]
        AttendanceAttSanad = 55,
        [PersianName("AttendanceShiftCodeing")]
        AttendanceShiftCodeing = 56,
        [PersianName("AttendanceShiftDet")]
        AttendanceShiftDet = 57,
        [PersianName("AttendanceShiftProgrammableDet")]
        AttendanceShiftProgrammableDet = 58,
        [PersianName("AttendanceShiftMain")]
        AttendanceShiftMain = 59,
        [PersianName("AttendanceCompany")]
        AttendanceCompany = 60,
        [PersianName("AttendanceHoliday")]
        AttendanceHoliday = 61,
        [PersianName("AttendanceRptGen")]
        AttendanceRptGen = 62,
        [PersianName("AttendanceRptGenDet")]
        AttendanceRptGenDet = 63,
        [PersianName("AttendanceAgreedDeduction")]
        AttendanceAgreedDeduction = 64,
        [PersianName("AttendanceFish")]
        AttendanceFish = 65,
        [PersianName("AttBenefitsDeductions")]
        AttBenefitsDeductions = 66,
        [PersianName("AttendanceTaxTable")]
        AttendanceTaxTable = 67,
        [PersianName("AttendanceAttTaradodDet")]
        AttendanceAttTaradodDet = 68,
        [PersianName("AttendanceLogOnPersonel")]
        AttendanceLogOnPersonel = 69,
        [PersianName("AttendanceMorakhasidaily")]
        AttendanceMorakhasidaily = 70,
        [PersianName("AttendanceMorakhasiCodeing")]
        AttendanceMorakhasiCodeing = 71,
        [PersianName("AttendanceLogUsers")]
        AttendanceLogUsers = 72,
        [PersianName("AttendanceUserAttendance")]
        AttendanceUserAttendance = 73,
        #endregion
        /// <summary>
        /// Visit jumps to 80, leaving a gap after 73.
        /// </summary>
        [PersianName("ویزیت")]
        Visit = 80,
        [PersianName("اقساط اشخاص")]
        AghsatAshkhas = 81,
        [PersianName("اقساط شخصی")]
        AghsatShakhsi = 82,
        /// <summary>
        /// Modem has no written value and takes 83, one past AghsatShakhsi = 82.
        /// </summary>
        [PersianName("مودم")]
        Modem,
        [PersianName("چک اشخاص")]
        ViewCheckM = 85,
        [PersianName("چک شخصی")]
        ViewCheckSh,
        [PersianName("سطوح تفصیل")]
        TafsilLevel = 87,
        [PersianName("تماس ها")]
        CallingLog,
        [PersianName("آخرین قیمت فاکتور")]
        LastPrice,
        /// <summary>
        /// From here every member is either an alias or a new explicit number. CallCenterProgram
        /// equals Modem (83), Aghsat and WebAghsat equal AghsatShakhsi (82), and ErrorLog and
        /// WebError equal ErrorHandleSum (8). Only Order 91 and DelevaryResponse 92 add new values.
        /// </summary>
        CallCenterProgram = Modem,
        Aghsat = AghsatShakhsi,
        AppSettings = ApplicationSetting,
        ErrorLog = ErrorHandleSum,
        Query = ExecuteQuery,
        FileInfo = File,
        Gps = GPS,
        HesabTaf = HesabTree,
        WebLastPrice = LastPrice,
        /// <summary>
        /// WebOrder further down refers to Order, which C# allows regardless of declaration order.
        /// </summary>
        Order = 91,
        WebPardakht = Pardakht,
        WebPrdVaheds = ProductVahed,
        /// <summary>
        /// Each Web-prefixed name equals its base code; for example, WebProduct is Product (3) and
        /// WebCus is Customer (4).
        /// </summary>
        WebProduct = Product,
        ViewCheckMs = ViewCheckM,
        DelevaryResponse = 92,
        WebReception = Reception,
        WebOrder = Order,
        WebPrdGroup = ProductGroup,
        WebError = ErrorHandleSum,
        WebFileInfo = File,
        WebCus = Customer,
        WebCusGroup = CustomerGroup,
        WebCusTitle = CustomerTitle,
        WebCustomerAddress = CustomerAddress,
        WebHesabTree = HesabTree,
        WebDepot = Depot,
        WebGPS = GPS,
        WebApplicationSetting = ApplicationSetting,
        WebPrdVahed = ProductVahed,
        WebSync = Sync,
        WebDelivery = Delivery,
        WebNews = News,
        WebHyperLink = HyperLink,
        WebUserAcc = UserAcc,
        WebTelegramMessage = TelegramMessage,
        WebContactUs = ContactUs,
        WebExecuteQuery = ExecuteQuery,
        WebTicket = Ticket,
        WebTicketDet = TicketDet,
        WebTicketPart = TicketPart,
        WebDesc = Desc,
        WebVisit = Visit,
        WebAghsat = AghsatShakhsi,
        WebAghsatAshkhas = AghsatAshkhas,
        WebViewCheckM = ViewCheckM,
        WebViewcheckSh = ViewCheckSh,
        WebTafsilLevel = TafsilLevel,
        WebCallingLog = CallingLog,
        WebModem = Modem,
    }

    /// <summary>
    /// Entity codes, all explicit. They agree with PacketType only in stretches, such as Ticket 35
    /// through AttendanceUserAttendance 73 and Visit 80 to AghsatShakhsi 82. Elsewhere they differ:
    /// Product is 1 here but 3 in PacketType, and Barcode is 26 here but 32. A numeric cast between
    /// the two types keeps the number, not the meaning.
    /// </summary>
    public enum EntityPart : int
    {
        None = 0,
        Product = 1,
        ProductGroup = 2,
        ProductVahed = 3,
        Customer = 4,
        CustomerGroup = 5,
        CustomerTitle = 6,
        Depot = 7,
        ProductAnbarRelation = 8,
        HesabTree = 9,
        User = 10,
        GardeshTafsili = 11,
        Settings = 12,
        ContactUs = 14,
        HyperLink = 15,
        News = 16,
        FileInformations = 17,
        Reception = 18,
        Pardakht = 19,
        Order = 20,
        Delivery = 21,
        Barcode = 26,
        Gps = 28,
        Ticket = 35,
        TicketDet = 36,
        TicketPart = 37,
        TicketStatus = 38,
        Desc = 39,
        AttendanceBank = 40,
        AttendanceBankHesabType = 41,
        AttendanceBaseYearsSalary = 42,
        AttendanceGharardad = 43,
        AttendanceGroupSanavat = 44,
        AttendancePerEisar = 45,
        AttendancePerKhedmat = 46,
        AttendancePerKhedmatPlace = 47,
        AttendancePerPart = 48,
        AttendancePerSalaryType = 49,
        AttendancePerTypeEstekhdam = 50,
        AttendancePerWorkTitle = 51,
        AttendancePerson = 52,
        AttendancePersonGroup = 53,
        AttendancePersonTitle = 54,
        AttendanceAttSanad = 55,
        AttendanceShiftCodeing = 56,
        AttendanceShiftDet = 57,
        AttendanceShiftProgrammableDet = 58,
        AttendanceShiftMain = 59,
        AttendanceCompany = 60,
        AttendanceHoliday = 61,
        AttendanceRptGen = 62,
        AttendanceRptGenDet = 63,
        AttendanceAgreedDeduction = 64,
        AttendanceFish = 65,
        AttBenefitsDeductions = 66,
        AttendanceTaxTable = 67,
        AttendanceAttTaradodDet = 68,
        AttendanceLogOnPersonel = 69,
        AttendanceMorakhasidaily = 70,
        AttendanceMorakhasiCodeing = 71,
        AttendanceLogUsers = 72,
        AttendanceUserAttendance = 73,
        Visit = 80,
        AghsatAshkhas = 81,
        AghsatShakhsi = 82,
        /// <summary>
        /// ViewCheckSh is 83 here, but ViewCheckSh is 86 and ViewCheckM is 85 in PacketType, so
        /// these two members also do not line up by number.
        /// </summary>
        ViewCheckSh = 83,
        ViewCheckM = 84,
        TafsilLevel = 85,
        CallingLog = 86,
        LastPrice = 87,
        PartAccAghsat = 88,
        Calling = 89,
        CustomerUnit = 90,
        /// <summary>
        /// order, pardakht, reception, GPS and delivery differ from Order, Pardakht, Reception, Gps
        /// and Delivery only in letter case. C# keeps them as separate names for the same numbers:
        /// 20, 19, 18, 28 and 21.
        /// </summary>
        order = Order,
        pardakht = Pardakht,
        reception = Reception,
        GPS = Gps,
        /// <summary>
        /// AghsatM through WebTicketDet add new codes from 91 to 103 that no other member uses.
        /// </summary>
        AghsatM = 91,
        AghsatSh = 92,
        delivery = Delivery,
        FileInfo = 93,
        PrdGroup = 94,
        Vahed = 95,
        Group = 96,
        Person = 97,
        PersonGroup = 98,
        FldPst = 99,
        Tafzily = 100,
        File = 101,
        PartTafsilLevel = 102,
        WebTicketDet = 103,
    }

    /// <summary>
    /// Log part codes, short-backed. Values 1 to 21 (with 13 unused) and 35 to 39 match EntityPart.
    /// Barcode 22 and Gps 23 differ, and from AghsatAshkhas on the numbers 40 to 54 are reassigned.
    /// For example, 40 is AghsatAshkhas here but AttendanceBank in EntityPart.
    /// </summary>
    public enum LogPartEnum : short
    {
        None = 0,
        Product = 1,
        ProductGroup = 2,
        ProductVahed = 3,
        Customer = 4,
        CustomerGroup = 5,
        CustomerTitle = 6,
        Depot = 7,
        ProductAnbarRelation = 8,
        HesabTree = 9,
        User = 10,
        GardeshTafsili = 11,
        Settings = 12,
        ContactUs = 14,
        HyperLink = 15,
        News = 16,
        FileInformations = 17,
        Reception = 18,
        Pardakht = 19,
        Order = 20,
        Delivery = 21,
        Barcode = 22,
        Gps = 23,
        Ticket = 35,
        TicketDet = 36,
        TicketPart = 37,
        TicketStatus = 38,
        Desc = 39,
        AghsatAshkhas = 40,
        AghsatShakhsi = 41,
        ViewCheckM = 42,
        ViewCheckSh = 43,
        TafsilLevel = 44,
        CallingLog = 45,
        LastPrice = 46,
        Aghsat = 47,
        Loan = 48,
        Calling = 49,
        FileData = 50,
        HesabTreeInstance = 51,
        Genral = 52,
        Vahed = 53,
        RoadMap = 54,
    }

    /// <summary>
    /// Implementers expose a Guid identity and a Modified timestamp. Both have setters, so the
    /// contract lets any holder of the object overwrite them.
    /// </summary>
    public interface IHasGuid
    {
        Guid Guid { get; set; }
        DateTime Modified { get; set; }
    }


    /// <summary>
    /// Information is 0 and the default; the others count to PerformanceMonitor = 4.
    /// </summary>
    public enum MessageLevel : int
    {
        Information,
        Warning,
        Error,
        InputDataValidationErrors,
        PerformanceMonitor
    }



    /// <summary>
    /// File storage areas, short-backed. The trailing comments give the implicit numbers 0 to 25,
    /// and counting continues without comments: Sms 26, InternetUpdate 27, DynamicReportBuilder 28,
    /// WebNp 29, SefareshGir 30. That is why SendData can be pinned at 31. Adding a member anywhere
    /// among the implicit ones would push SefareshGir to 31, the same number as SendData.
    /// </summary>
    public enum FileManagement_Parts : short
    {

        /// <summary>
        /// Each of members 0 to 30 carries both a LocalFilePath and a RemoteFilePath attribute,
        /// many with an empty string. PersianName appears on only some of them.
        /// </summary>
        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("نامشخص")]
        None = 0,    //0
        [LocalFilePath("")]
        [RemoteFilePath("slider")]
        Slider,  //1
        [LocalFilePath("")]
        [RemoteFilePath("")]
        LogoIconBanner,  //2
        /// <summary>
        /// Local paths are relative and start with .\ so, if handed to .NET file APIs unchanged,
        /// they resolve against the process's current directory.
        /// </summary>
        [LocalFilePath(@".\Pictures")]
        [RemoteFilePath("products")]
        PicPrd,  //3
        [LocalFilePath(@".\Pictures\Persons")]
        [RemoteFilePath("customers")]
        PicCustomer, //4
        [LocalFilePath(@".\Pictures\Signs")]
        [RemoteFilePath("")]
        PicSign,  //5
        [LocalFilePath("")]
        [RemoteFilePath("")]
        Ticket,  //6
        [LocalFilePath("")]
        [RemoteFilePath("Other")]
        Other,   //7       
        [LocalFilePath(@".\Pictures\PRDGroup")]
        [RemoteFilePath("ProductsGroup")]
        PicPrdGroup,   //8       

        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("پشتیبان گیری اینترنتی")]
        NPBackupService,   //9       

        [LocalFilePath("")]
        [RemoteFilePath("")]
        Temp,   //10       

        [LocalFilePath("")]
        [RemoteFilePath("")]
        Global,   //11       

        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("حسابداری")]
        Accounting,   //12   

        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("باجه")]
        Baje,   //13   

        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("ترازو")]
        ScaleDal,   //14  

        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("حضور و غیاب")]
        TimeAttendance,   //15  

        [LocalFilePath("")]
        [RemoteFilePath("")]
        SharedFiles,   //16  

        /// <summary>
        /// PicPrdOthers and Pictures use .\pictures in lower case, while PicPrd uses .\Pictures. On
        /// a case-sensitive file system these name different folders.
        /// </summary>
        [LocalFilePath(@".\pictures")]
        [RemoteFilePath("")]
        PicPrdOthers,   //17  

        [LocalFilePath(@".\pictures")]
        [RemoteFilePath("")]
        Pictures,   //18  

        [LocalFilePath("")]
        [RemoteFilePath("")]
        Stimulsoft2018,   //19

        [LocalFilePath("")]
        [RemoteFilePath("")]
        Stimulsoft2013,   //20

        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("وب سرویس")]
        WebService,   //21

        [LocalFilePath("")]
        [RemoteFilePath("")]
        WebSms,   //22

        [LocalFilePath("")]
        [RemoteFilePath("")]
        WebGsm,   //23

        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("چک پرینت")]
        ChequePrint,  //24

        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("حسابیار")]
        Hesabyar,  //25

        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("پیامک")]
        Sms,

        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("بروززسانی اینترنتی")]
        InternetUpdate,

        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("گزارش ساز پویا")]
        DynamicReportBuilder,
        [LocalFilePath("")]

        [RemoteFilePath("")]
        [PersianName("WebNp")]
        WebNp,

        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("سفارش گیر")]
        SefareshGir,
        /// <summary>
        /// SendData through Hozor (31 to 56) carry no path or PersianName attribute, so a
        /// reflection lookup of those attributes returns nothing for them.
        /// </summary>
        SendData = 31,
        LogFile = 32,
        UploadXml = 33,
        EmployeeSignature = 34,
        ProfileDocument = 35,
        SliderBanner = 36,
        SliderImage = 37,
        PageSite = 38,
        SiteSlider = 39,
        ProductGroupImage = 40,
        ProductPics = 41,
        file_Management_Part1 = 42,
        WebManagementFiles = 43,
        WebSliders = 44,
        Profile = 45,
        Sign = 46,
        Product_image = 47,
        All = 48,
        Logo_Icon = 49,
        Products = 50,
        Sales_Customers = 51,
        CustomerSign = 52,
        ProductsGroup = 53,
        DataBaseBackup = 54,
        Saccale = 55,
        Hozor = 56,
    }

    /// <summary>
    /// Numbering starts at 1, so default(NotificationEnum), which is 0, matches no named member.
    /// ReceiveTaradodd is 1 and the rest count to 6.
    /// </summary>
    public enum NotificationEnum : short
    {
        [PersianName("دریافت ترددها")]
        ReceiveTaradodd = 1,
        [PersianName("ارتباط با دستگاه برقرار نیست")]
        NotConnectedToDevice,
        [PersianName("تاریخ و زمان دستگاه نامعتبر است")]
        DateTimeDeviceInvalid,
        [PersianName("عدم قرارداد شخص")]
        PersonHaveNotGharardad,
        [PersianName("کد سخت افزار به شخصی نسبت داده نشده است")]
        HardWareCodeNotAssigned,
        [PersianName("عملیات ثبت اثر انگشت کامل شد")]
        CompleteOperationEndrollData,
    }


    /// <summary>
    /// None is 0, then the errors count from ServerIsNotRun 1 to UnKnown 10. Some labels begin with
    /// a space.
    /// </summary>
    public enum LkClientServerErrors : int
    {
        [PersianName(" بدون خطا")]
        None = 0,
        [PersianName("نرم افزار سرور در حال اجرا نمی باشد")]
        ServerIsNotRun,
        [PersianName("کلاینت شبکه برای این نوع از محصول تنظیم نشده است")]
        ClientNumberNotSet,
        [PersianName("تعداد کلاینت های شبکه از حد مجاز عبور کرده است")]
        ClientListIsFull,
        [PersianName("سرور نمی تواند اجرا شود")]
        ServerTcpNotRun,
        [PersianName("نرم افزار سرور برای این محصول  فعال سازی نشده است")]
        ServerNotActive,
        [PersianName("عدم ارتباط با سرور")]
        CanNotConnectToserver,
        [PersianName("عدم تطابق در ارسال و در یافت پارامتر های امنیتی")]
        IncompatibilityInParameter,
        [PersianName(" خطا در دریافت آی دی کلاینت")]
        CanNotParseGuidClient,
        [PersianName(" خطای تایپ نرم افزار ناشناخته")]
        TypeUnknown,
        [PersianName(" خطای نا شناخته")]
        UnKnown,
    }

    /// <summary>
    /// Save is 0 and therefore the default action.
    /// </summary>
    public enum PacketAction : int
    {
        Save = 0,
        Delivery = 1
    }

    /// <summary>
    /// Level1 to Level5 are explicit and labelled. The last three members have Persian identifiers,
    /// which are legal C# names; they take 6 to 8 and carry no PersianName.
    /// </summary>
    public enum Level_Hozor : short
    {
        [PersianName("نامشخص")]
        None = 0,
        [PersianName("حضور-غیاب و حقوق - دستمزد سطح 1")]
        Level1 = 1,//استفاده در حسابداری
        [PersianName("حضور-غیاب و حقوق - دستمزد سطح 2")]
        Level2 = 2,
        [PersianName("حضور-غیاب و حقوق - دستمزد سطح 3")]
        Level3 = 3,
        [PersianName("حضور-غیاب و حقوق - دستمزد سطح 4")]
        Level4 = 4,
        [PersianName("حضور-غیاب و حقوق - دستمزد سطح 5")]
        Level5 = 5,//نصب دستگاه اثر انگشت برای حضور-غیاب,
        پشتیبانی_شبکه = 6,
        ادمین = 7,
        مدیر = 8,
    }

    /// <summary>
    /// Counting from UnKnown = 0 gives DirectLabor 1, inDirectLabor 2, FactoryOverhead 3 and Other
    /// 4.
    /// </summary>
    public enum HazineType : short
    {
        [PersianName("نامشخص")]
        UnKnown = 0,
        [PersianName("دستمزد مستقیم")]
        DirectLabor,
        [PersianName("دستمزد غیر مستقیم")]
        inDirectLabor,
        [PersianName("سربار کارخانه")]
        FactoryOverhead,
        [PersianName("سایر هزینه های تولید")]
        Other,
    }


    /// <summary>
    /// Explicit codes with 3 unused, so valid values run 0 to 2 and 4 to 7. Casting 3 yields an
    /// unnamed value.
    /// </summary>
    public enum EnumConnectionType : short
    {
        None = 0,
        ParsianBitellSerial = 1,
        FanapTCP = 2,
        SamanKishTCP = 4,
        MabnaCart = 5,
        AsanPardakht = 6,
        BehPardakhtTCPV3 = 7,

    }

    /// <summary>
    /// Each member stores a .NET regular expression in its Description attribute and takes the
    /// implicit values 0 to 5. In these verbatim strings "" stands for one double quote, so [\s'""]
    /// matches whitespace, an apostrophe or a double quote. The literal words are lower case, such
    /// as "assembly" and "because", so unless the caller adds IgnoreCase they match only that case.
    /// </summary>
    public enum EnumRegexType : int
    {
        /// <summary>
        /// The pattern has two alternatives. A match through the first fills group 1 and leaves
        /// group 2 empty, and a match through the second does the reverse, so a reader of the match
        /// has to check both groups.
        /// </summary>
        [System.ComponentModel.Description(@"Write on[\s'""]*([\w\.:()-]+)['""\s\w,.]*|file[\s'""]*([\w\.:()-]+)[\s'"".,]*")]
        WriteOnFileDetection,
        /// <summary>
        /// Captures two groups: the token after "assembly", and the token after "Version" that
        /// follows an optional run of spaces, equals signs or quotes.
        /// </summary>
        [System.ComponentModel.Description(@"assembly[\s'""]*([\w\.:()-]+)['""\s\w,.]*Version[\s='""]*([\w\.:()-]+)[\s'"".,]*")]
        AssemblyDetection,
        [System.ComponentModel.Description(@"file not found[\s'"":]*([\w\.:()-]+)[\s'"".,]*")]
        FileNotFoundDetection,
        /// <summary>
        /// The single group captures a run of whitespace, word characters and hyphens after "font",
        /// so a font name containing spaces is taken whole.
        /// </summary>
        [System.ComponentModel.Description(@"font[\s'""]*([[\s\w-]+)[\s'"".,]*")]
        FontDetection,
        /// <summary>
        /// The final character class has no quantifier, so exactly one whitespace, quote, dot or
        /// comma must follow the captured name for a match.
        /// </summary>
        [System.ComponentModel.Description(@"in database[\s'""]*([\w\.:()-]+)[\s'"".,]")]
        DatabaseDetection,
        /// <summary>
        /// The match succeeds only if the word "because" follows the captured object name, possibly
        /// after quotes, spaces, words, commas or dots.
        /// </summary>
        [System.ComponentModel.Description(@"object[\s'""]*([\w\.:()-]+)['""\s\w,.]*because")]
        NotExistNotPermision
    }


    /// <summary>
    /// New 1, Edited 2 and Deleted 3 come from counting. Added = 4 and Temp = 5 are explicit and
    /// carry no label.
    /// </summary>
    public enum EntityChangeSt : short
    {
        [PersianName("نامشخص")]
        None = 0,
        [PersianName("جدید")]
        New,
        [PersianName("ویرایش شده")]
        Edited,
        [PersianName("حذف شده")]
        Deleted,
        Added = 4,
        Temp = 5,
    }

    /// <summary>
    /// GotoStartPage is 0 and GotoEndPage is 1.
    /// </summary>
    public enum PagingPosition : int
    {
        GotoStartPage,
        GotoEndPage
    }

    /// <summary>
    /// Low 1, Medium 2 and High 3 rise with severity, so ordering comparisons such as status &gt;=
    /// Medium follow that scale. NotSet (0) sorts below all of them.
    /// </summary>
    public enum LogSumStatus : int
    {
        NotSet = 0,
        Low,
        Medium,
        High
    }

    /// <summary>
    /// No explicit values: None is 0 and the rest count on to baje 11. Inserting a member renumbers
    /// every one after it.
    /// </summary>
    public enum Package : int
    {
        None,
        Tolid,
        HoghoghVaDastmozd,
        BarCode,
        Scale,
        CallerId,
        TamdideAccounting,
        Accounting,
        Special,
        TamdideScale,
        TamdideHozor,
        baje
    }

    /// <summary>
    /// Paid is 0, so an unset status reads as Paid rather than NotPaid.
    /// </summary>
    public enum LotteryStatus : int
    {
        [PersianName("پرداخت شده")]
        Paid = 0,

        [PersianName("پرداخت نشده")]

        NotPaid = 1,

        [PersianName("قرعه کشی شده")]

        QoreKeshiShode = 2,

        [PersianName("قرعه کشی نشده")]

        QoreKeshiNashode = 3
    }

    /// <summary>
    /// ShowSendForm is 0 and the default; ImedSend is 1 and Disable is 2.
    /// </summary>
    public enum PayamakSendStatus : int
    {
        [PersianName("نمایش فرم ارسال")]
        ShowSendForm = 0,

        [PersianName("ارسال فوری")]
        ImedSend = 1,

        [PersianName("غیرفعال")]
        Disable = 2,
    }

    /// <summary>
    /// All = 0 is the default and has no label. The read states and NotifyMeLater take 1 to 3.
    /// </summary>
    public enum EventNotifyEnumType : short
    {
        All = 0,

        [PersianName("خوانده نشده")]
        NotRead = 1,

        [PersianName("خوانده شده")]
        Readed = 2,

        [PersianName("بعد یادآوری کن")]
        NotifyMeLater = 3,

    }



}
