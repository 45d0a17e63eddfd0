/*
 * Numbers document kinds as short values: 1..28 are labelled kinds, 43..45 split production,
 * 46..400 are screen and report ids, and 401..516 form an unlabelled tail. Only members up to 400
 * carry a PersianName attribute. Many tail members are aliases that take an earlier member's
 * value, so different names can stand for one stored number; Sell, Invoice, Factor_Forosh and sell
 * all equal OrderSell, 3. A short read back from storage casts to one value that all its aliases
 * compare equal to, while turning that value into a name returns only one of them.
 */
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
        /// <summary>
        /// Reception is 1 here, and DaryaftCustomer in the tail is declared as an alias of it, so
        /// both names compare equal to 1.
        /// </summary>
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
        /// <summary>
        /// PreInvoice and Pishfactor further down are aliases of PishFactor, so all three equal 10;
        /// Pishfactor differs from PishFactor only in letter case, and name parsing that ignores
        /// case can match either.
        /// </summary>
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

            /// <summary>
            /// After CheckSanad (60) the next value is 101; 61..100 have no member.
            /// </summary>
            [PersianName("گزارش گردش اشخاص")]
            RptCustomer = 101,

            /// <summary>
            /// PishFactorV5 (400) shows the same label as PishFactor (10). The two are told apart
            /// only by value.
            /// </summary>
            [PersianName("پیش فاکتور فروش")]
            PishFactorV5 = 400,

        #endregion,
        // Sell/Invoice/Factor_Forosh, Buy/Order/Factor_Kharid, their back kinds and PreInvoice name
        // the invoice kinds above (one screen opens a Sell that another checks as Invoice).
        Unknown = 401,
        /// <summary>
        /// From Unknown (401) on, no member carries a PersianName attribute, so anything built from
        /// that attribute has nothing to read for these values.
        /// </summary>
        FactorAnbarGardani = 402,
        Arz = 403,
        FaktorForooshSadeh = 404,
        FaktorForooshNaghd = 405,
        FaktorHavalehKharid = 406,
        FaktorBarAvardi = 407,
        FaktorBarGasht = 408,
        KharidVaDarayi = 409,
        Return = 410,
        SaleSubtraction = 411,
        ReturnSubtraction = 412,
        Sale = 413,
        /// <summary>
        /// Order takes OrderBuy's value 4 rather than a new number, and the explicit numbers skip
        /// the slot it occupies: 413 is followed by 415. The same happens at 422, 424, 427..431,
        /// 443 and 483..488, where aliases sit.
        /// </summary>
        Order = OrderBuy,
        SalePreOrder = 415,
        WebAppPardakht = 416,
        PardakhtKharid = 417,
        ReceptionKharid = 418,
        ReceptionForush = 419,
        ReportCharge = 420,
        Return_Sale_Agent = 421,
        Buy = OrderBuy,
        Return_Buy_Agent = 423,
        Sell = OrderSell,
        Factor = 425,
        BackFactor = 426,
        BackSell = OrderBackSell,
        Factor_Forosh = OrderSell,
        Factor_Kharid = OrderBuy,
        Factor_BargashtKharid = OrderBackBuy,
        Factor_BargashtForosh = OrderBackSell,
        ProductReception = 432,
        ProductReturning = 433,
        ProductIssuance = 434,
        ProductReverseIssuance = 435,
        TransferSell = 436,
        BuyTransfer = 437,
        ReturnBuy = 438,
        PicBazaryab = 439,
        Payment = 440,
        DirectBuy = 441,
        FactorPish = 442,
        BackBuy = OrderBackBuy,
        Sayyaded = 444,
        TakhsisAnbar = 445,
        TarazAnbar = 446,
        /// <summary>
        /// AmaniVaredeh (447) and AmaniVarede (454) differ by one letter and have separate values;
        /// the same holds for AmaniSadereh (448) and AmaniSadere (455).
        /// </summary>
        AmaniVaredeh = 447,
        AmaniSadereh = 448,
        ProductionMaavad = 449,
        ProductionMavaddakheli = 450,
        Pish = 451,
        HavaleForosh = 452,
        /// <summary>
        /// AnbarGardaniPub (453) is its own value, separate from AnbarGardani (24) and
        /// FactorAnbarGardani (402).
        /// </summary>
        AnbarGardaniPub = 453,
        AmaniVarede = 454,
        AmaniSadere = 455,
        /// <summary>
        /// TolidMahsul (456) and TolidMavad (457) are separate values from Tolid_Mahsul (44) and
        /// Tolid_Mavad (45), not aliases, so a check against one pair does not match the other.
        /// </summary>
        TolidMahsul = 456,
        TolidMavad = 457,
        /// <summary>
        /// sell and buy alias Sell and Buy, which are themselves aliases, so sell resolves to
        /// OrderSell 3 and buy to OrderBuy 4; no new number is used, and AutoManual continues at
        /// 458.
        /// </summary>
        sell = Sell,
        buy = Buy,
        AutoManual = 458,
        ordersellgoods = 459,
        IncrementWarehouse = 460,
        Decline_warehouse = 461,
        GharardadSell = 462,
        Service = 463,
        DecliningOrder = 464,
        Prebuy = 465,
        order123 = 466,
        BarBargashti = 467,
        GheymatBargashti = 468,
        KharidPish = 469,
        PishSefaref = 470,
        /// <summary>
        /// Members 471..482 use Persian letters in their identifiers, which C# allows; ToString and
        /// parsing work with these names as written.
        /// </summary>
        به_خواست_فروش = 471,
        فاکتور_حذف_فروش = 472,
        حذف_درخواست_خارجی = 473,
        حذف_فاکتور_فروش = 474,
        به_خواست_خرید = 475,
        فاکتور_حذف_خرید = 476,
        درخواست_خارجی = 477,
        XXXفاکتور_فروشTemporary = 478,
        فاکتور_فروشTemporary = 479,
        عودت_از_فروشTemporary = 480,
        فاکتور_خریدTemporary = 481,
        عودت_از_خریدTemporary = 482,
        /// <summary>
        /// Invoice, PreInvoice, BackInvoice and BackOrder alias 3, 10, 8 and 7; DaryaftCustomer and
        /// PardakhtSupplier alias 1 and 2.
        /// </summary>
        Invoice = OrderSell,
        PreInvoice = PishFactor,
        BackInvoice = OrderBackSell,
        BackOrder = OrderBackBuy,
        DaryaftCustomer = Reception,
        PardakhtSupplier = Pardakht,
        FactorSale = 489,
        FactorBuy = 490,
        BargashtBuy = 491,
        BargashtSale = 492,
        PishFactorSale = 493,
        IncFactor = 494,
        New = 495,
        ReturnSell = 496,
        PreFactorSell = 497,
        پ = 498,
        ب = 499,
        Pishfactor = PishFactor,
        OrderReturnFactorBuy = 500,
        OrderReturnFactorSell = 501,
        DefectSell = 502,
        DefectThroughBuy = 503,
        ConvertFactorBuy = 504,
        ConvertFactorReturnSell = 505,
        Transfare = 506,
        SaleF = 507,
        SaleR = 508,
        BuyR = 509,
        BuyF = 510,
        Eftetahie = 511,
        Internal = 512,
        Monde = 513,
        eFactorForushOrKharid = 514,
        eFactorKharid = 515,
        /// <summary>
        /// Ticket (516) is the highest value, well inside the short range.
        /// </summary>
        Ticket = 516,
    }
}
