/*
 * Short department states; Verified is 0, so an unset value reads as Verified.
 */
namespace PacketParser.Entities
{
    public enum EnDepartmentStatus : short
    {
        Verified = 0,
        NotVerified = 1,
        New = 2,
    }
}
