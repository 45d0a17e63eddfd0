/*
 * Names the message actions for this relation, each tagged with a PersianName attribute.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum PrdAnbarRelationActions
    {
        [PersianName("نامشخص")]
        Unknown, // dont use this
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        /// <summary>
        /// Values 3 and 4 are skipped, so ReadRequest is 5 and ReadResponse is 6.
        /// </summary>
        [PersianName("درخواست خواندن")]
        ReadRequest = 5,
        [PersianName("سینک")]
        ReadResponse,
    }
}
