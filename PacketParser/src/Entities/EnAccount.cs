/*
 * Short codes 0 to 3, with All at 3 after the three single cases.
 */
namespace PacketParser.Entities
{
    public enum EnAccount : short
    {
        Bed = 0, bes = 1, bihesa = 2,
        All = 3
    }
}
