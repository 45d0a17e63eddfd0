/*
 * Internal enum of hyperlink action codes: the six shared members carry a PersianName attribute,
 * while Save and SaveAll carry none.
 */
namespace PacketParser.Entities
{
    /// <summary>
    /// Hyperlink action codes using the shared 0,1,2,5,6,7 layout.
    /// </summary>
    internal enum HyperLinkActions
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
        /// Save and SaveAll take 8 and 9 after Reset, the same values DescActions gives its
        /// temporary save codes.
        /// </summary>
        Save = 8,
        SaveAll = 9,
    }
}
