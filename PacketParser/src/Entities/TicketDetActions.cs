/*
 * Names ticket detail message actions, each tagged with a PersianName attribute. Values 10 to 17
 * match the same-named members of TicketActions. From 18 on the two enums differ: 18 is
 * SeenRequest here but GetAllRequest there.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    internal enum TicketDetActions
    {
        [PersianName("نامشخص")]
        Unknown = 10, // dont change this since uses tickets actions
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        /// <summary>
        /// SaveResponse is 12 and 13 to 14 are skipped, so ReadRequest is 15. The rest follow as
        /// ReadResponse 16, Reset 17, SeenRequest 18, SeenResponse 19 and DeliveryRequest 20.
        /// </summary>
        [PersianName("درخواست خواندن")]
        ReadRequest = 15,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("درخواست ریست")]
        Reset,
        [PersianName("درخواست Seen")]
        SeenRequest,
        [PersianName("پاسخ به درخواست Seen")]
        SeenResponse,
        [PersianName("درخواست تحویل")]
        DeliveryRequest,
    }
}
