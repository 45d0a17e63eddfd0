/*
 * Internal enum of description action codes: six members carry a PersianName attribute, and the
 * two temporary save codes carry none.
 */
namespace PacketParser.Entities
{
    /// <summary>
    /// Description action codes, same numbering as the other entity enums.
    /// </summary>
    internal enum DescActions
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
        /// SaveRequestTemp and SaveResponseTemp continue after Reset at 8 and 9, unlike the
        /// attributed members.
        /// </summary>
        SaveRequestTemp = 8,
        SaveResponseTemp = 9,
    }


}
