/*
 * Names news message actions. All but Save and SaveAll carry a PersianName attribute.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    internal enum NewsActions
    {
        [PersianName("نامشخص")]
        Unknown, // dont use this
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest = 5,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("ریست")]
        Reset,
        /// <summary>
        /// Save and SaveAll are pinned to 8 and 9, which follow Reset's implicit 7 without a gap.
        /// </summary>
        Save = 8,
        SaveAll = 9,
    }
}
