/*
 * Internal action codes 0, 1, 2, 5 and 6 with PersianName labels; unlike the similar action enums
 * it has no Reset member.
 */
using PacketParser.Assistance;
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    internal enum BarcodeActions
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


    }
}
