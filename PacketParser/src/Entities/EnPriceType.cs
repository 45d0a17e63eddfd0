/*
 * Selects which price a line uses, as int values: 0..18 carry PersianName labels, and 19..64 carry
 * none. Later members include case-variant aliases, so Sell1..Sell8 equal sell1..sell8 (1..8),
 * buy1 equals Buy1 (15) and None equals none (0).
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// none (0) means the default price. 1..8 are sell levels, and 15..17 are buy levels.
    /// </summary>
    public enum EnPriceType : int
    {
        [PersianName("پیش فرض")]
        none = 0,
        [PersianName("سطح فروش یک")]
        sell1 = 1,
        [PersianName("سطح فروش دو")]
        sell2 = 2,
        [PersianName("سطح فروش سه")]
        sell3 = 3,
        [PersianName("سطح فروش چهار")]
        sell4 = 4,
        [PersianName("سطح فروش پنج")]
        sell5 = 5,
        [PersianName("سطح فروش شیش")]
        sell6 = 6,
        [PersianName("سطح فروش هفت")]
        sell7 = 7,
        [PersianName("سطح فروش هشت")]
        sell8 = 8,
        /// <summary>
        /// 9..12 take the last sale or purchase price, either across all customers or for this
        /// customer only.
        /// </summary>
        [PersianName("آخرین فروش به تمام مشتریان")]
        LastSellToAll = 9,
        [PersianName("آخرین فروش به این مشتری")]
        LastSellToCus = 10,
        [PersianName("آخرین خرید از همه مشتریان")]
        BuyLastFromAll = 11,
        [PersianName("آخرین خرید از مشتری")]
        BuyLastFromCus = 12,
        [PersianName("فی ابتدای دوره")]
        Avale2re = 13,
        [PersianName("میانگین خرید")]
        BuyAverage = 14,
        /// <summary>
        /// Buy levels continue the numbering: Buy1 is 15, not 1.
        /// </summary>
        [PersianName("سطح خرید یک")]
        Buy1 = 15,
        [PersianName("سطح خرید دو")]
        Buy2 = 16,
        [PersianName("سطح خرید سه")]
        Buy3 = 17,
        /// <summary>
        /// CurrentSaved (18) keeps the price saved at the last edit.
        /// </summary>
        [PersianName("ثبت شده در آخرین ویرایش")]
        CurrentSaved = 18,
        /// <summary>
        /// Price1 (19) starts the unlabelled members; Price2..Price8 continue at 28..34, not at 20.
        /// </summary>
        Price1 = 19,
        Custom = 20,
        /// <summary>
        /// Sell1 aliases sell1 and equals 1, so it uses no new number: FactorPrice follows Custom
        /// at 21.
        /// </summary>
        Sell1 = sell1,
        FactorPrice = 21,
        OrderSellLastFromCustumer1 = 22,
        OrderSellLastFromCustumer2 = 23,
        Sell2 = sell2,
        Sell3 = sell3,
        Sell4 = sell4,
        Sell5 = sell5,
        Sell6 = sell6,
        Sell7 = sell7,
        Sell8 = sell8,
        AvaleSanad = 24,
        AvgOrderBuy = 25,
        OrderBuyLastFromCustumer1 = 26,
        OrderBuyLastFromCustumer2 = 27,
        Price2 = 28,
        Price3 = 29,
        Price4 = 30,
        Price5 = 31,
        Price6 = 32,
        Price7 = 33,
        Price8 = 34,
        sellGeneral = 35,
        prim = 36,
        lastPriceForCustomer = 37,
        /// <summary>
        /// buy1 aliases Buy1, so it equals 15, not 1, unlike Sell1 which equals 1.
        /// </summary>
        buy1 = Buy1,
        buyAvg = 38,
        buyDollar = 39,
        buyEuro = 40,
        buyPound = 41,
        buyToman = 42,
        buyLari = 43,
        PoleDarKhastm = 44,
        CustomerPrice = 45,
        TemporaryLastOrder = 46,
        Other = 47,
        LastSalePrice = 48,
        LastSalePriceCust = 49,
        /// <summary>
        /// Level1..Level8 (50..57) are their own values, not aliases of sell1..sell8 (1..8); a
        /// check for one does not match the other.
        /// </summary>
        Level1 = 50,
        Level2 = 51,
        Level3 = 52,
        Level4 = 53,
        Level5 = 54,
        Level6 = 55,
        Level7 = 56,
        Level8 = 57,
        /// <summary>
        /// None aliases none and equals 0; the PersianName label sits on the none member only.
        /// </summary>
        None = none,
        BuyLast = 58,
        CustomInCurrency = 59,
        Price = 60,
        PriceMax = 61,
        PriceV = 62,
        Free = 63,
        /// <summary>
        /// Default is 64, not 0; the default price is none (0), and default(EnPriceType) is 0.
        /// </summary>
        Default = 64,
    }
}
