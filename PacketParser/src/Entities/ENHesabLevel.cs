/*
 * Short level codes 0 to 8; Moein at 3 and Moien at 7 are distinct values, not aliases.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ENHesabLevel : short
    {
        None = 0,
        GroupHesab = 1,
        Kol = 2,
        Moein = 3,
        Tafsil = 4,
        Gardesh = 5,
        Taraz = 6,
        Moien = 7,
        Hozehenha = 8,
    }
}
