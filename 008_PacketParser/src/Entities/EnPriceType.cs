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
        CurrentSaved = 18
    }
}
