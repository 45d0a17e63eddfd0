/*
 * Action codes for GPS messages with PersianName labels. Members and numbers match CusTitleActions
 * and HesabActions, and 3 and 4 are unused.
 */
namespace PacketParser.Entities
{
    internal enum GpsActions
    {
        [PersianNameAttribute.PersianName("نامشخص")]
        Unknown = 0,
        [PersianNameAttribute.PersianName("درخواست ذخیره")]
        SaveRequest = 1,
        [PersianNameAttribute.PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse = 2,
        [PersianNameAttribute.PersianName("درخواست خواندن")]
        ReadRequest = 5,
        [PersianNameAttribute.PersianName("سینک")]
        ReadResponse = 6,
        [PersianNameAttribute.PersianName("ریست")]
        Reset = 7,

    }
}
