using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// Values start at 1, so 0 is unnamed.
    /// </summary>
    public enum EnPartDate : int
    {
        /// <summary>
        /// سال
        /// </summary>
        [PersianName("سال")]
        Year = 1,

        /// <summary>
        /// ماه
        /// </summary>
        [PersianName("ماه")]
        Mounth = 2,

        /// <summary>
        /// روز
        /// </summary>
        [PersianName("روز")]
        Day = 3,
    }
}
