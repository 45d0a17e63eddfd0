/*
 * Action codes for file metadata messages with PersianName labels. They cover write, commit, read,
 * fetching a file, reset and delete.
 */
namespace PacketParser.Entities
{

    public enum FileInfoActions
    {
        [PersianNameAttribute.PersianName("نامشخص")]
        Unknown = 0,
        [PersianNameAttribute.PersianName("درخواست نوشتن")]
        WriteRequest = 1,
        [PersianNameAttribute.PersianName("پاسخ درخواست نوشتن")]
        WriteResponse = 2,
        [PersianNameAttribute.PersianName("درخواست کامیت  ")]
        CommitRequest = 3,
        [PersianNameAttribute.PersianName("پاسخ درخواست کامیت")]
        CommitResponse = 4,
        [PersianNameAttribute.PersianName("درخواست خواندن")]
        ReadRequest = 5,
        [PersianNameAttribute.PersianName("سینک")]
        ReadResponse = 6,
        /// <summary>
        /// This numbering differs from the other entity enums: 5 and 6 still mean read, but 7 is
        /// GetFileRequest and Reset moves to 8.
        /// </summary>
        [PersianNameAttribute.PersianName("درخواست گرفتن فایل")]
        GetFileRequest = 7,
        [PersianNameAttribute.PersianName("ریست")]
        Reset = 8,
        [PersianNameAttribute.PersianName("پاک کردن از سرور")]
        DeleteRequest = 9,
        
    }
}
