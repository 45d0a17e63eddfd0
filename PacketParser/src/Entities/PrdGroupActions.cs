/*
 * Names product group message actions, each tagged with a PersianName attribute.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum PrdGroupActions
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
        /// DeleteRequest takes the next value after Reset, which is 7 (ReadRequest 5, ReadResponse
        /// 6), so it is 8.
        /// </summary>
        [PersianName("درخواست حذف")]
        DeleteRequest,
    }
}
