/*
 * Int tiers 0 to 4 with PersianName labels; none is zero, so an unset value reads as none, and its
 * label is a dash.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ENCode : int
    {
        [PersianName("-")]
        none = 0,
        [PersianName("ساده")]
        ForoshgahiSade = 1,
        [PersianName("متوسط")]
        ForoshgahiMotavaset = 2,
        [PersianName("پیشرفته")]
        ForoshgahiPishrafteh = 3,
        [PersianName("جامع")]
        Jame = 4
    }
}
