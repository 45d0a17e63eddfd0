/*
 * Action codes for title messages, each with a PersianName label. Members and numbers match
 * CusGroupActions up to Reset = 7, but there is no delete code.
 */
namespace PacketParser.Entities
{
    /// <summary>
    /// Declared internal, so only code in this assembly can use it, unlike the public
    /// CustomerActions.
    /// </summary>
    internal enum CusTitleActions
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

    }
}
