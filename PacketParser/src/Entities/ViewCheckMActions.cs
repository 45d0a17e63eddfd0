/*
 * Names the message actions for this check view, each tagged with a PersianName attribute.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ViewCheckMActions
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
        /// DeleteRequest follows Reset's 7, which in turn follows ReadRequest 5 and ReadResponse 6,
        /// so it is 8.
        /// </summary>
        [PersianName("درخواست حذف")]
        DeleteRequest,
    }
}
