/*
 * Short printer selections; None is -1, values jump from Rasmi at 2 to 8, and Default is 9, not
 * zero.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ENPrintType : short
    {
        None = -1,
        AllA4Printers = 0,
        AllA5Printers = 1,
        Rasmi = 2,
        RecieptPrinter8cm = 8,
        Default = 9,
    }
}
