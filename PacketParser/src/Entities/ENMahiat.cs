/*
 * Short codes 0 to 4; only the middle three, 1 to 3, carry PersianName labels, while None and
 * Bedehkar have none.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ENMahiat : short
    {
        None = 0,
        [PersianName("بدهكار و بستانكار")]
        Debit_Credit = 1,

        [PersianName("فقط بدهكار")]
        JustDebit = 2,

        [PersianName("فقط بستانكار")]
        JustCredit = 3,
        Bedehkar = 4,
    }
}
