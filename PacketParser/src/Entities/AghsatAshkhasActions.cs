/*
 * Message action codes; numbering skips 3 and 4, DeleteRequest at 8 comes after Reset, and every
 * member carries a PersianName label.
 */
using PacketParser.Assistance;
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum AghsatAshkhasActions
    {
        [PersianName("نامشخص")]
        Unknown = 0,

        [PersianName("درخواست ذخیره")]
        SaveRequest = 1,

        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse = 2,

        [PersianName("درخواست خواندن")]
        ReadRequest = 5,

        [PersianName("سینک")]
        ReadResponse = 6,

        [PersianName("ریست")]
        Reset = 7,
        [PersianName("درخواست حذف")]
        DeleteRequest = 8,
    }
}
