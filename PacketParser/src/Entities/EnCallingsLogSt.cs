/*
 * Int log states 0 to 2 whose PersianName labels repeat the member names unchanged.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnCallingsLogSt : int
    {
        [PersianName("None")]
        None = 0,
        [PersianName("Pending")]
        Pending = 1,
        [PersianName("Close")]
        Close = 2,
    }
}
