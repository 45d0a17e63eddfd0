using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// Starting at 8, the values run without gaps to Reset 13, and that overlaps the Ticket enums
    /// at 10 to 13.
    /// </summary>
    internal enum TicketPartActions
    {
        [PersianName("نامشخص")]
        Unknown = 8, // dont change the start index. it is used to other tickets that include actions
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("درخواست ریست")]
        Reset,
    }
}
