/*
 * Short field selectors numbered implicitly 0 to 7 in declaration order, ending with All.
 */
namespace PacketParser.Entities
{
    public enum EnCustomerFields : short
    {
        Code,
        Family,
        Name,
        Tel,
        Mob,
        Address,
        Name_Family_Code,
        All
    }
}
