/*
 * Short priorities; Normal is 4, so comparing values numerically ranks it above High at 3.
 */
namespace PacketParser.Entities
{
    public enum EnPriority : short
    {
        UnDefine = 0,
        Low = 1,
        Meduim = 2,
        High = 3,
        Normal = 4,
    }
}
