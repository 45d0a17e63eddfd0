/*
 * Internal action codes numbered 0, 1, 2, 5, 6 and 7, each with a PersianName label; 3 and 4 are
 * not assigned.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    internal enum AppSettingsActions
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
    }
}
