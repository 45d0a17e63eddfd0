/*
 * Action codes for depot messages with PersianName labels. They are numbered like CusTitleActions,
 * and DyingMessage is added at 8.
 */
namespace PacketParser.Entities
{
    internal enum DepotActions
    {
        [PersianNameAttribute.PersianName("نامشخص")]
        Unknown = 0,
        [PersianNameAttribute.PersianName("درخواست ذخیره")]
        SaveRequest = 1,
        [PersianNameAttribute.PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse = 2,
        [PersianNameAttribute.PersianName("درخواست خواندن")]
        ReadRequest = 5,
        [PersianNameAttribute.PersianName("سینک")]
        ReadResponse = 6,
        [PersianNameAttribute.PersianName("ریست")]
        Reset = 7,
        /// <summary>
        /// Unlike every other member of this enum, DyingMessage carries no PersianName attribute.
        /// </summary>
        DyingMessage = 8,
    }
}
