/*
 * Int codes Kol 0 to Tafsil 2, two lower than the same names in ENHesabLevel.
 */
namespace PacketParser.Entities
{
    public enum ENHesabTypeLevel : int
    {
        Kol = 0,
        Moein = 1,
        Tafsil = 2
    }
}
