/*
 * Names the message actions for this part, each tagged with a PersianName attribute.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum PrdVahedActions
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
        /// <summary>
        /// Reset comes right after ReadResponse's 6, so it is 7.
        /// </summary>
        [PersianName("ریست")]
        Reset,
    }
}
