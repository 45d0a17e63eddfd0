using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// Starting at 10 gives SaveRequest 11 and SaveResponse 12, then ReadRequest 15, ReadResponse
    /// 16, Reset 17, GetAllRequest 18 and GetAllReponse 19.
    /// </summary>
    internal enum TicketActions
    {
        [PersianName("نامشخص")]
        Unknown = 10, // dont change the start index. it is used to other tickets that include actions (TicketActions TicketDetActions)
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest = 15,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("ریست")]
        Reset,
        [PersianName("درخواست دریافت همه")]
        GetAllRequest,
        [PersianName("پاسخ درخواست دریافت همه")]
        GetAllReponse,
    }
}
