/*
 * Delivery outcome codes stored as short values from 40 to 49; zero matches no member.
 */
namespace PacketParser.Entities
{
    public enum DeliveryStatus : short
    {
        Unknow = 42,
        Failed = 40,
        Success = 41,
        Mokhaberat = 43,
        Blacklist = 44,
        Cancel = 49,
        Waiting = 47,
    }
}
