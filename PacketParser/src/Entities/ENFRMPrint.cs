/*
 * Short print display modes; None is -1, so the default zero is NotShow, not None.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ENFRMPrint : short
    {
        None = -1,
        NotShow = 0,
        DisplayForAll = 1,
        DisplayForMotefareghe = 2,
        Design = 3,
    }
}
