/*
 * Short-backed read states for event notifications, with Persian display names on non-zero
 * members.
 */
namespace PerformanceEntites.Entities.Attendance
{
    public enum EventNotifyEnumType : short
    {

        /// <summary>
        /// Zero, the default value, has no display name.
        /// </summary>
        All = 0,

        [PacketParser.PersianNameAttribute.PersianName("خوانده نشده")]
        NotRead = 1,

        [PacketParser.PersianNameAttribute.PersianName("خوانده شده")]
        Readed = 2,

        [PacketParser.PersianNameAttribute.PersianName("بعد یادآوری کن")]
        NotifyMeLater = 3

    }
}
