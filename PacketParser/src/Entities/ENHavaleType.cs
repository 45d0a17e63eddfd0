/*
 * Int transfer kinds; Havale is 0 and so is the default, though POS is declared first.
 */
namespace PacketParser.Entities
{
    public enum ENHavaleType : int
    {
        POS = 1,

        Havale = 0,
        Online = 2,
        Unknown = 3,
        Normal = 4,
    }
}
