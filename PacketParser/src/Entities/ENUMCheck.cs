/*
 * Int status codes 1 to 8, with PersianName labels on the first seven. Zero matches no member, so
 * an uninitialised field holds an unnamed value rather than NotSet.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ENUMCheck : int
    {

        [PersianName("موجود")]
        Mojod = 1,

        [PersianName("برگشتی")]
        bargashti = 2,

        [PersianName("خرج شده")]
        // spent
        kharjshode = 3,
        [PersianName("واگذار شده")]
        // Assigned
        vagozarshode = 4,
        [PersianName("نقد شده")]
        // Monetized
        naghdshode = 5,
        [PersianName("باطل شده")]
        //negated
        batelshode = 6,
        [PersianName("وصول شده")]
        vosolshode = 7,
        NotSet = 8,
    }
}
