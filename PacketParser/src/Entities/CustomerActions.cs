/*
 * Action codes for customer messages, each with a PersianName label. Values 0 to 7 follow the same
 * numbering as the group and title enums, with 3 and 4 unused. Codes 8 to 14 add commit, temporary
 * save, password recovery and delete steps.
 */
namespace PacketParser.Entities
{
    public enum CustomerActions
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
        [PersianNameAttribute.PersianName("کامیت درخواست ")]
        CommitRequest = 8,
        [PersianNameAttribute.PersianName("پاسخ درخواست کامیت  ")]
        CommitResponse = 9,
        /// <summary>
        /// TempSaveRequest (10) and TempSaveResponse (13) are not adjacent, so a response code
        /// cannot be found by adding one to its request code.
        /// </summary>
        [PersianNameAttribute.PersianName("درخواست ذخیره موقت")]
        TempSaveRequest = 10,
        [PersianNameAttribute.PersianName("درخواست بازیابی پسورد")]
        PasswordRecoveryRequest = 11,
        [PersianNameAttribute.PersianName(" پاسخ درخواست بازیابی پسورد")]
        PasswordRecoveryResponse = 12,
        [PersianNameAttribute.PersianName(" پاسخ ذخیره موقت")]
        TempSaveResponse = 13,
        [PersianNameAttribute.PersianName("درخواست حذف")]
        DeleteRequest = 14,
    }
}
