/*
 * Short document-type codes with PersianName labels. A contiguous run covers 0 to 17, then
 * scattered values 60, 34, 35, 50 and 51 follow, declared out of numeric order.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnSanadType : short
    {
        [PersianName("نامشخص")]
        none = 0,
        /// <summary>
        /// Reception and Pardakht are 1 and 2 here but 5 and 6 in DescSection, so a cast between
        /// the two enums changes meaning.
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
        [PersianName("فاکتور برگشت از خرید")]
        OrderBackBuy = 6,
        [PersianName("فاکتور برگشت از فروش")]
        OrderBackSell = 7,
        [PersianName("انتقال وجه بین بانکها")]
        BankBankEnteghal = 8,
        [PersianName("انتقال وجه بین صندوقها")]
        SandoghSandoghEnteghal = 9,
        [PersianName("کسر کارمزد از بانک")]
        BankKasreKarmozd = 10,
        [PersianName("واریز نقد به بانک")]
        BankVarizeNaghd = 11,
        [PersianName("واریز سود به بانک")]
        BankVarizeSood = 12,
        [PersianName("دریافت وجه نقد از بانک")]
        BankDaryafteNaghd = 13,
        [PersianName("پیش فاکتور")]
        PishFactor = 14,
        [PersianName("رسید تولید")]
        Tolid = 15,
        [PersianName("فاکتور ضایعات")]
        Zayeat = 16,
        [PersianName("انتقال کالا بین انبارها")]
        enteghalBeyneAnbar = 17,
        /// <summary>
        /// CheckM is 60 though declared before 34 and 35, so sorting by value puts it last, after
        /// Main at 51.
        /// </summary>
        [PersianName("چک دریافتنی")]
        CheckM = 60,
        [PersianName("برگشت چک شخصی")]
        CheckShakhsiBargasht = 34,
        [PersianName("اعلام وصول چک شخصی")]
        CheckShakhshiElameVosol = 35,
        /// <summary>
        /// ManualSanad and Main take 50 and 51, leaving 18 to 33, 36 to 49 and 52 to 59 unused.
        /// </summary>
        [PersianName("سند حسابداری")]
        ManualSanad = 50,
        [PersianName("ورود و خروج کاربر")]
        Main = 51
    }
}
