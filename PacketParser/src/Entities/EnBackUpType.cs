/*
 * Two short operation kinds with PersianName labels; BackUp is 0 and therefore the default,
 * Restore is 1.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnBackUpType : short
    {
        [PersianName("پشتیبان گیری")]
        BackUp = 0,
        [PersianName("بازیابی پشتیبان")]
        Restore = 1,
 
    }
}
