using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// Names reception message actions. All but the last two carry a PersianName attribute.
    /// </summary>
    public enum ReceptionActions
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
        /// SaveResultRequest and SaveResultResponse are pinned to 8 and 9, right after Reset's
        /// implicit 7.
        /// </summary>
        SaveResultRequest = 8,
        SaveResultResponse = 9,
    }
}
