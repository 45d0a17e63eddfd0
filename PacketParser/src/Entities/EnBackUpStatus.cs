/*
 * Short backup outcomes with PersianName labels; Success is zero, so default(EnBackUpStatus) reads
 * as Success, not Pending.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnBackUpStatus : short
    {
        [PersianName("موفق")]
        Success = 0,
        [PersianName("خطا")]
        Error = 1,
        [PersianName("درحال انجام")]
        Pending = 2
    }
}
