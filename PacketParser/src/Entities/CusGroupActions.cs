/*
 * Action codes for customer group messages, each tagged with a PersianName display label. The
 * values jump from 2 to 5, so the numbers are not consecutive positions.
 */
namespace PacketParser.Entities
{

    internal enum CusGroupActions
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
        /// DeleteRequest is 8 here but 14 in CustomerActions, so a code only has meaning within its
        /// own enum.
        /// </summary>
        [PersianNameAttribute.PersianName("درخواست حذف")]
        DeleteRequest = 8,
    }


}
