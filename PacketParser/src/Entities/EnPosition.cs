/*
 * Short match positions numbered implicitly 0 to 3, StartWith first and Contains last.
 */
namespace PacketParser.Entities
{
    public enum EnPosition : short
    {
        StartWith,
        EndWith,
        AsSame,
        Contains
    }
}
