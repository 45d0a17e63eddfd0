/*
 * Names the program, service or channel a record comes from, as short values 0..104. Members 0..45
 * each carry a TelegramName tag and a PersianName label; members from 46 on carry neither. Two
 * later members are aliases of earlier ones, webService of WebService (27) and Website of WebSite
 * (19), so a stored number can match more than one name.
 */
using static PacketParser.PersianNameAttribute;
using static PacketParser.TelegramNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// The short base type bounds any stored source to -32768..32767; the highest member here is
    /// 104.
    /// </summary>
    public enum ENSource : short
    {
        [TelegramName("#None")]
        [PersianName("نامشخص")]
        None = 0,
        /// <summary>
        /// Each TelegramName holds a '#' followed by the member name, with emoji around it on some
        /// members; code that matches on the tag text must compare the whole string, emoji
        /// included.
        /// </summary>
        [TelegramName("💰💰#Accounting💰💰")]
        [PersianName("حسابداری")]
        Accounting = 1,

        [TelegramName("#Android")]
        [PersianName("اندروید")]
        Android = 2,
        [TelegramName("🏪🏦#Baje🏪🏦")]
        [PersianName("باجه")]
        Baje = 3,
        [TelegramName("#ErrorHandlerProgrammerApp")]
        [PersianName("مدیریت خطاها")]
        ErrorHandlerProgrammerApp = 4,
        [TelegramName("🕰🕰#TimeAttendance🕰🕰")]
        [PersianName("حضور و غیاب")]
        TimeAttendance = 5,
        [TelegramName("🏓🏓#WebNP🏓🏓")]
        [PersianName("ارسال داده ها به هاست")]
        WebNP = 6,
        [TelegramName("⛑⛑#Department⛑⛑")]
        [PersianName("مدیریت دپارتمان")]
        Department = 7,
        [TelegramName("#PayamakWeb")]
        [PersianName("پیامک اینترنتی")]
        PayamakWeb = 8,
        [TelegramName("#PayamakGSM")]
        [PersianName("پیامک سیم کارتی")]
        PayamakGSM = 9,
        [TelegramName("#FarakhaneSoti")]
        [PersianName("فراخوان صوتی")]
        FarakhaneSoti = 10,
        [TelegramName("#ZeroFishNO")]
        [PersianName("صفر کردن شماره فیش")]
        ZeroFishNO = 11,
        [TelegramName("⚖\uFE0F⚖\uFE0F#ScaleDal⚖\uFE0F⚖\uFE0F")]
        [PersianName("ترازو")]
        ScaleDal = 12,
        [TelegramName("#ChekPrint")]
        [PersianName("چک پرینت")]
        ChekPrint = 13,
        [TelegramName("#Other")]
        [PersianName("متفرقه")]
        Other = 14,
        [TelegramName("#ServerTCP")]
        [PersianName("سرور TCP")]
        ServerTCP = 15,
        [TelegramName("#WebScrapper")]
        [PersianName("اسکرپر")]
        WebScrapper = 16,
        [TelegramName("🅱\uFE0F🅱\uFE0F#NPBackupService🅱\uFE0F🅱\uFE0F")]
        [PersianName("پشتیبانگیری اینترنتی")]
        NPBackupService = 17,
        [TelegramName("#ModemCallerId")]
        [PersianName("مودم کالر آی دی")]
        ModemCallerId = 18,
        [TelegramName("👻👻#WebSite👻👻")]
        [PersianName("وبسایت")]
        WebSite = 19,
        [TelegramName("📲📲#Android_HesabYar📲📲")]
        [PersianName("حساب یار اندروید")]
        Android_HesabYar = 20,
        [TelegramName("📱👨\u200D#Android_SefareshGir👨📱")]
        [PersianName("سفارشگیر اندروید")]
        Android_SefareshGir = 21,
        /// <summary>
        /// Some PersianName labels are Latin text, such as BMS here and BackUpDll and CrmPortal
        /// below, so a label is not always in Persian script.
        /// </summary>
        [TelegramName("#Android_BMS")]
        [PersianName("BMS")]
        Android_BMS = 22,
        [TelegramName("#PayamakUI")]
        [PersianName("پیامک")]
        PayamakUI = 23,
        [TelegramName("#IOS_HesabYar")]
        [PersianName("حساب یار ios")]
        IOS_HesabYar = 24,
        [TelegramName("#IOS_SefareshGir")]
        [PersianName("IOS سفارشگیر")]
        IOS_SefareshGir = 25,
        [TelegramName("😍😍#InternetUpdater😍😍")]
        [PersianName("بروزرسانی اینترنتی")]
        InternetUpdater = 26,
        [TelegramName("🌐🌐#WebService🌐🌐")]
        [PersianName("وب سرویس")]
        WebService = 27,
        [TelegramName("#Programmer")]
        [PersianName("برنامه نویس")]
        Programmer = 28,
        [TelegramName("#PrintLayout")]
        [PersianName("قالب پرینت اندروید")]
        PrintLayout = 29,
        /// <summary>
        /// The label here contains an address as part of its text.
        /// </summary>
        [TelegramName("#WebService_oldOnPelvoLor")]
        [PersianName("وب سرویس قدیمی واقع در pelvoLor.example/WebService")]
        WebService_oldOnPelvoLor = 30,
        [TelegramName("#LKService")]
        [PersianName("سرویس مدیریت قفل")]
        LKService = 31,
        [TelegramName("#AttendanceMobile")]
        [PersianName("حضور و غیاب موبایل")]
        AttendanceMobile = 32,
        [TelegramName("#AttendanceWebsite")]
        [PersianName("حضور و غیاب وب سایت")]
        AttendanceWebsite = 33,
        [TelegramName("#BajeUwp")]
        [PersianName("باجه UWP")]
        BajeUwp = 34,
        [TelegramName("#Advertise")]
        [PersianName("ثبت آگهی")]
        Advertise = 35,
        [TelegramName("#WebsiteWordPress")]
        [PersianName("سایت وردپرس")]
        WebsiteWordPress = 36,
        [TelegramName("#WordPressDebug")]
        [PersianName("خطایابی وردپرس")]
        WordPressDebug = 37,
        /// <summary>
        /// AccountingSqlServer through BajeSqlite (38..41) are separate values from Accounting (1)
        /// and Baje (3), not aliases.
        /// </summary>
        [TelegramName("#AccountingSqlServer")]
        [PersianName("حسابداری SqlServer")]
        AccountingSqlServer = 38,
        [TelegramName("#AccountingSqlite")]
        [PersianName("حسابداری Sqlite")]
        AccountingSqlite = 39,
        [TelegramName("#BajeSqlServer")]
        [PersianName("باجه Sql Server")]
        BajeSqlServer = 40,
        [TelegramName("#BajeSqlite")]
        [PersianName("باجه Sqlite")]
        BajeSqlite = 41,
        [TelegramName("#SendMessageTelegram")]
        [PersianName("ارسال پیام در تلگرام")]
        SendMessageTelegram = 42,
        [TelegramName("#WebSiteCacheCore")]
        [PersianName("وب سایت کور کش api")]
        WebSiteCacheCore = 43,
        [TelegramName("🌍🌍#WebServiceCore🌍🌍")]
        [PersianName("وب سرویس کور")]
        WebServiceCore = 44,
        /// <summary>
        /// BackUpDll is declared with value 44, the same number as WebServiceCore. A 44 cast to
        /// ENSource compares equal to both members, and name or attribute lookup by value returns
        /// only one of them.
        /// </summary>
        [TelegramName("🅱\uFE0F🅱\uFE0F#BackUpDll🅱\uFE0F🅱\uFE0F")]
        [PersianName("BackUpDll")]
        BackUpDll = 44,

        /// <summary>
        /// CrmPortal is 45 and follows 44.
        /// </summary>
        [TelegramName("🎊🎊#CrmPortal🎊🎊")]
        [PersianName("CrmPortal")]
        CrmPortal = 45,
        /// <summary>
        /// From Source1 (46) on, members carry no TelegramName or PersianName, so attribute-driven
        /// tags and labels have nothing to read for them.
        /// </summary>
        Source1 = 46,
        Server = 47,
        Source = 48,
        Client = 49,
        MainWindows = 50,
        AndroidApp = 51,
        WebApp = 52,
        ReceiveFromServer = 53,
        webLite = 54,
        Desktop = 55,
        /// <summary>
        /// webService is an alias of WebService and equals 27; it differs only in letter case, so
        /// case-sensitive parsing tells the names apart while both give the same value, and turning
        /// 27 into a name returns only one of them.
        /// </summary>
        webService = WebService,
        /// <summary>
        /// Aliases use no new number: dealerCenter continues at 56 right after Desktop (55).
        /// </summary>
        dealerCenter = 56,
        netOcomHelper = 57,
        netOcom = 58,
        /// <summary>
        /// Website aliases WebSite (19), the same pattern as webService; Program then continues at
        /// 59.
        /// </summary>
        Website = WebSite,
        Program = 59,
        /// <summary>
        /// Customer (60) and Customer2 (62) are separate values with Agency (61) between them.
        /// </summary>
        Customer = 60,
        Agency = 61,
        Customer2 = 62,
        Support = 63,
        Robot = 64,
        LoginToCache = 65,
        TicketRepair = 66,
        Transaction = 67,
        TicketTransaction = 68,
        TransactionPartPrice = 69,
        CardexTransaction = 70,
        /// <summary>
        /// Reception here is 71 and has no link by value to Reception in other enums, such as
        /// Document.Reception (1).
        /// </summary>
        Reception = 71,
        RemoteServer = 72,
        LocalMultiClient = 73,
        SefareshgiriDesktop = 74,
        SefareshgiriWeb = 75,
        DashboardOrderManagementService = 76,
        DashboardPreFactorService = 77,
        DashboardTransferService = 78,
        NewDashboardFactorService = 79,
        NewDashboardWarehouseService_System = 80,
        NewDashboardWarehouseService_WebServer = 81,
        DashboardSalesRefererService = 82,
        DashboardPlanService = 83,
        /// <summary>
        /// The ws-prefixed members run 84..96 without gaps.
        /// </summary>
        wsISysMobile = 84,
        wsAccounting = 85,
        wsAssetAccounting = 86,
        wsISys = 87,
        wsAccHesabdariWeb = 88,
        wsAccHesabdari = 89,
        wsIsysSaleHub = 90,
        wsStore = 91,
        wsOutStore = 92,
        wsBaseInformation = 93,
        wsPacketParser = 94,
        wsSanaSystem = 95,
        wsPanel = 96,
        NPAC = 97,
        Mobile = 98,
        AndroidNPWorkForce = 99,
        AndroidProvider = 100,
        Windows = 101,
        UserAccounting = 102,
        SyvomexBarAz = 103,
        /// <summary>
        /// SyvomexMobile (104) is the highest value; a new source takes 105 or above so existing
        /// stored numbers keep their meaning.
        /// </summary>
        SyvomexMobile = 104,
    }
}
