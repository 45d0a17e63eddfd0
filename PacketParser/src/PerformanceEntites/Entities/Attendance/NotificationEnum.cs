/*
 * Short-backed kinds of attendance notification, each member tagged with a Persian display name
 * through PersianName.
 */
namespace PerformanceEntites.Entities.Attendance
{
    public enum NotificationEnum : short
    {
        /// <summary>
        /// Values start at 1, so default(NotificationEnum), zero, matches no named member.
        /// </summary>
        [PacketParser.PersianNameAttribute.PersianName("دریافت ترددها")]
        ReceiveTaradodd = 1,

        [PacketParser.PersianNameAttribute.PersianName("ارتباط با دستگاه برقرار نیست")]
        NotConnectedToDevice = 2,

        [PacketParser.PersianNameAttribute.PersianName("تاریخ و زمان دستگاه نامعتبر است")]
        DateTimeDeviceInvalid = 3,

        [PacketParser.PersianNameAttribute.PersianName("عدم قرارداد شخص")]
        PersonHaveNotGharardad = 4,

        [PacketParser.PersianNameAttribute.PersianName("کد سخت افزار به شخصی نسبت داده نشده است")]
        HardWareCodeNotAssigned = 5,

        /// <summary>
        /// Last member; values run 1 to 6 without gaps.
        /// </summary>
        [PacketParser.PersianNameAttribute.PersianName("عملیات ثبت اثر انگشت کامل شد")]
        CompleteOperationEndrollData = 6

    }
}
