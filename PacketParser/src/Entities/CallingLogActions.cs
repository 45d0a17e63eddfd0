/*
 * Lists the request, response, reset and delete actions for calling-log messages, each tagged
 * through PersianName with a Persian display name.
 */
using PacketParser.Assistance;
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// Includes DeleteRequest as 8; the numbering matches the other action enums.
    /// </summary>
    public enum CallingLogActions
    {
        [PersianName("نامشخص")]
        Unknown = 0,

        [PersianName("درخواست ذخیره")]
        SaveRequest = 1,

        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse = 2,

        /// <summary>
        /// Values 3 and 4 are skipped, so casting 3 or 4 to this enum gives an unnamed value.
        /// </summary>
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
