using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// Members are short-backed. 0..28 are document kinds, 43..45 split production, and the GUI
    /// region holds screen and report ids up to 400.
    /// </summary>
    public enum Document : short
    {
        /// <summary>
        /// None carries an empty label, so a display built from PersianName shows nothing for 0.
        /// </summary>
        [PersianName("")]
        None = 0,
        [PersianName("سند دریافت")]
        Reception = 1,
        [PersianName("سند پرداخت")]
        Pardakht = 2,
        [PersianName("فاکتور فروش")]
        OrderSell = 3,
        [PersianName("فاکتور خرید")]
        OrderBuy = 4,
        [PersianName("افتتاح حساب")]
        EftetaheHesab = 5,
        [PersianName("برگشت چک مشتریان")]
        CheckAshkhasBargasht = 6,
        [PersianName("فاکتور برگشت از خرید")]
        OrderBackBuy = 7,
        [PersianName("فاکتور برگشت از فروش")]
        OrderBackSell = 8,
        [PersianName("برگشت چک پرداختنی")]
        CheckShakhsiBargasht = 9,
        [PersianName("پیش فاکتور فروش")]
        PishFactor = 10,
        [PersianName("اعلام پرداخت چک پرداختنی")]
        CheckShakhshiElameVosol = 11,
        [PersianName("نقد کردن چک مشتریان")]
        CheckAshkhasNaghdKardan = 12,
        [PersianName("انتقال وجه بین بانک ها")]
        BankBankEnteghal = 13,
        [PersianName("انتقال وجه بین صندوقها")]
        SandoghSandoghEnteghal = 14,
        [PersianName("کسر کارمزد بانک")]
        BankKasreKarmozd = 15,
        [PersianName("واریز نقد به بانک")]
        BankVarizeNaghd = 16,
        [PersianName("واریز سود به بانک")]
        BankVarizeSood = 17,
        /// <summary>
        /// BankDaryafteNaghd (18) shares its label with BankVarizeNaghd (16), so the two look alike
        /// on screen. Distinguish them by value.
        /// </summary>
        [PersianName("واریز نقد به بانک")]
        BankDaryafteNaghd = 18,
        [PersianName("وصول چک مشتریان")]
        CheckAshkhasVosol = 19,
        [PersianName("تولید")]
        Tolid = 20,
        [PersianName("ضایعات")]
        Zayeat = 21,
        [PersianName("انتقال بین انبارها")]
        EnteghalBeyneAnbar = 22,
        [PersianName("یادداشت")]
        Note = 23,
        [PersianName("انبارگردانی")]
        AnbarGardani = 24,
        [PersianName("لیست توزیع")]
        TozieeList = 25,
        [PersianName("کالای امانی دیگران نزد ما")]
        AmaniVorod = 26,
        [PersianName("کالای امانی ما نزد دیگران")]
        AmaniKhoroj = 27,
        [PersianName("سیستم بایگانی فایل")]
        FileManagement = 28,

        /// <summary>
        /// 43..45 split production (Tolid = 20) into costs, produced goods and consumed raw
        /// materials.
        /// </summary>
        [PersianName("هزینه های تولید")]
        Tolid_Hazine = 43,
        [PersianName("کالای تولید شده")]
        Tolid_Mahsul = 44,
        [PersianName("مواد اولیه مصرف شده")]
        Tolid_Mavad = 45,

        #region GUI

        //GUI

        [PersianName("گزارش فروش لیستی از اشخاص")]
        RPTSellSelectionListCustomer = 46,

        [PersianName("گزارش فروش بازاریاب ها")]
        RPTSellSelectionListVisitor = 47,
        /// <summary>
        /// Main (48) is labelled as a staff status report, not a main screen. Go by the value, not
        /// the name.
        /// </summary>
        [PersianName("گزارش وضعیت پرسنل")]
        Main = 48,

            [PersianName("عملیات چک")]
            CheckM = 49,
            [PersianName("سند حسابداری")]
            Sanad = 50,
            [PersianName("سند افتتاحیه")]
            SanadEftetahie = 51,
            [PersianName("سند اختتامیه")]
            SanadEkhtetamie = 52,
            [PersianName("سند بستن حسابهای موقت")]
            SanadBastaneMovaghat = 53,
            [PersianName("سند یادداشت")]
            SanadNote = 54,
            /// <summary>
            /// CheckSanad skips from 54 to 60. Values 55..59 are not defined here.
            /// </summary>
            [PersianName("سند چکها")]
            CheckSanad = 60,

            [PersianName("گزارش گردش اشخاص")]
            RptCustomer = 101,

            /// <summary>
            /// PishFactorV5 (400) shows the same label as PishFactor (10). The two are told apart
            /// only by value.
            /// </summary>
            [PersianName("پیش فاکتور فروش")]
            PishFactorV5 = 400,

        #endregion
    }
}
