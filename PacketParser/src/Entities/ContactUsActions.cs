/*
 * Lists the actions a contact-us message can carry, from Unknown up to Help.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// Has no DeleteRequest; the numbering matches AppSettingsActions.
    /// </summary>
    internal enum ContactUsActions
    {
        [PersianName("نامشخص")]
        Unknown = 0,

        [PersianName("درخواست ذخیره")]
        SaveRequest = 1,

        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse = 2,

        [PersianName("درخواست خواندن")]
        ReadRequest = 5,

        [PersianName("سینک")]
        ReadResponse = 6,

        [PersianName("ریست")]
        Reset = 7,
        /// <summary>
        /// Save, Get and Help carry no PersianName, unlike the values above them, and take the
        /// range up to 10.
        /// </summary>
        Save = 8,
        Get = 9,
        Help = 10,
    }
}
