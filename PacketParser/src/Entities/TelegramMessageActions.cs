/*
 * Names the two save steps, each tagged with a PersianName attribute. Unknown is 0, SaveRequest 1
 * and SaveResponse 2.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    internal enum TelegramMessageActions
    {
        [PersianName("نامشخص")]
        Unknown, // dont use this
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
    }
}
