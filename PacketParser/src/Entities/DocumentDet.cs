/*
 * Int document-line codes grouped into regions. Most blocks take a hundreds range from 9100 to
 * 9900. A few single-member regions sit on round values from 1100 to 2100, plus 5000. A flat list
 * at the end fills 9903 to 9956. Within a block the last two digits pick the item, and several of
 * those endings mean the same item across the sell, buy and return blocks.
 */
namespace PacketParser.Entities
{
    public enum DocumentDet : int
    {
        #region دریافت

        /// <summary>
        /// Block 91xx; the transfer member takes 50 instead of the next free slot, as 9250 does in
        /// the 92xx block.
        /// </summary>
        DaryaftN = 9101,
        DaryaftCh = 9102,
        DaryaftH = 9103,
        DaryaftEnteghal = 9150,

        #endregion

        #region پرداخت

        /// <summary>
        /// Block 92xx, running 9201 to 9204 contiguously before the transfer code 9250.
        /// </summary>
        PardakhtN = 9201,
        PardakhtChSh = 9202,
        PardakhtChAshkhas = 9203,
        PardakhtBank = 9204,
        PardakhtEnteghal = 9250,

        #endregion

        #region فاکتور فروش
        /// <summary>
        /// Block 93xx; 9306 is unused, and the endings 00, 03, 07 and 08 recur for Prd, Keraye, Tax
        /// and Avarez in the buy and both return blocks, for example 9307, 9407, 9707 and 9807.
        /// </summary>
        SellPrd = 9300,
        SellService = 9301,
        SellDiscount = 9302,
        SellKeraye = 9303,
        SellBazaryab = 9304,
        SellMaliyat = 9305,
        SellTax = 9307,
        SellAvarez = 9308,
        #endregion

        #region فاکتور خرید

        /// <summary>
        /// Block 94xx; Discount sits at 01 here rather than the 02 used in 93xx, 97xx and 98xx, and
        /// 9402 and 9404 are unused.
        /// </summary>
        BuyPrd = 9400,
        BuyDiscount = 9401,
        BuyKeraye = 9403,
        BuyMaliyat = 9405,
        BuyHFactorBuy = 9406,
        BuyTax = 9407,
        BuyAvarez = 9408,

        #endregion

        #region افتتاح حساب

        /// <summary>
        /// Block 95xx, contiguous from 9501 to 9507 with no gaps.
        /// </summary>
        HDarAval2Re = 9501,
        HParAval2Re = 9502,
        Aval2ReBank = 9503,
        Aval2ReSandogh = 9504,

        ChParAval2Re = 9505,
        ChDarAval2Re = 9506,

        MojodiAval2Re = 9507,

        #endregion

        #region برگشت چک مشتریان

        /// <summary>
        /// Block 96xx with only two members, 9601 and 9602.
        /// </summary>
        BargashtChDarAval2Re = 9601,
        BargashtChdarTol2Re = 9602,

        #endregion

        #region فاکتور برگشت از خرید

        /// <summary>
        /// Block 97xx; ending 01 is skipped, and Discount follows the 02 ending of the sell block.
        /// </summary>
        BargashtBuyPrd = 9700,
        BargashtBuyDiscount = 9702,
        BargashtBuyKeraye = 9703,
        BargashtBuyTax = 9707,
        BargashtBuyAvarez = 9708,

        #endregion

        #region فاکتور برگشت از فروش

        /// <summary>
        /// Block 98xx; like the sell block it has Bazaryab at ending 04.
        /// </summary>
        BargashtSellPrd = 9800,
        BargashtSellDiscount = 9802,
        BargashtSellKeraye = 9803,
        BargashtSellBazaryab = 9804,
        BargashtSellTax = 9807,
        BargashtSellAvarez = 9808,

        #endregion

        #region برگشت چک پرداختنی

        /// <summary>
        /// Only 9901 and 9902 belong to this region. The rest of 99xx, from 9903 up, is taken by
        /// the flat list below, so a new 99xx member needs 9957 or above or it becomes an alias of
        /// an existing name.
        /// </summary>
        ChShBargashtiAval2Re = 9901,
        ChShBargashtiTol2Re = 9902,

        #endregion

        #region پرداخت چک پرداختنی

        /// <summary>
        /// Single-member regions start here and use round values from 1100 to 2100, plus 5000, all
        /// below the 9xxx blocks.
        /// </summary>
        PardakhtCheckSh = 1100,

        #endregion

        #region وصول چک دریافتنی

        VajheCheckN = 1200,

        #endregion

        #region انتقال وجه بین بانک

        EnteghalVajhBeinBank = 1300,

        #endregion

        #region انتقال وجه بین صندوق

        EnteghalVajhBeinSandogh = 1400,

        #endregion

        #region کسر کارمزد از بانک

        KasrKarmozdAzBank = 1500,

        #endregion

        #region واریز وجه نقد به بانک

        VarizVajheNBeBank = 1600,

        #endregion

        #region واریز سود به بانک

        VarizSoodBeBank = 1700,

        #endregion

        #region دریافت وجه نقد از بانک

        BardasshtNAzBank = 1800,

        #endregion

        #region اعلام وصول چک شخصی

        ElamVosolCh = 1900,

        #endregion

        #region سند حسابداری

        SanadHesabdari = 5000,

        #endregion

        #region تولید

        Tolid = 2000,

        #endregion

        #region ضایعات

        Zayeat = 2100,

        #endregion

        /// <summary>
        /// None is zero, so default(DocumentDet) reads as None. From 9903 to 9956 the values below
        /// rise by one in declaration order with no gaps.
        /// </summary>
        None = 0,
        ReceivePay = 9903,
        ReceiveCheque = 9904,
        ReceiveHavaleh = 9905,
        PayCash = 9906,
        PayRemainedCheque = 9907,
        PayCheque = 9908,
        PayHavaleh = 9909,
        Sell = 9910,
        SellServices = 9911,
        SellPost = 9912,
        OtherBazaryabSell = 9913,
        SellPlusTax = 9914,
        SellPlusTarh = 9915,
        Buy = 9916,
        BuyPost = 9917,
        BuyTaxPlus = 9918,
        BuyChargePayCash = 9919,
        BuyPlusTax = 9920,
        BuyPlusTarh = 9921,
        StartReceive = 9922,
        StartPay = 9923,
        StartGoodsPackages = 9924,
        StartCash = 9925,
        StartPaymentCheque = 9926,
        StartReceivingCheque = 9927,
        StartProducingMaaaaslehat = 9928,
        ReceiveChequeBack = 9929,
        ReceiveChequeBack2 = 9930,
        BuyBack = 9931,
        BuyBackDiscount = 9932,
        BuyBackPost = 9933,
        BuyBackBuyTaxBack = 9934,
        BuyBackPlusTarh = 9935,
        SellBack = 9936,
        SellBackDiscount = 9937,
        SellBackPost = 9938,
        SellBackBazaryabSubtraction = 9939,
        SellBackPlusTarh = 9940,
        SellBackSellTaxBack = 9941,
        PayChequeBack = 9942,
        RemainedPayChequeBack = 9943,
        PayNotice = 9944,
        ReceiveCash = 9945,
        BankTransfer = 9946,
        CashTransfer = 9947,
        BankCharge = 9948,
        ReceiveCreditFromBank = 9949,
        ReceiveProfitFromBank = 9950,
        PayFromBank = 9951,
        ChequeBargasht = 9952,
        AccountingDoc = 9953,
        Production = 9954,
        Wastage = 9955,
        Projects = 9956,
    }
}
