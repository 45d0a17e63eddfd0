/*
 * Declares a read-write contract over IHasGuid holding a Words string, the same shape as
 * IContentBlackList.
 */
namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface ITitleBlackList : IHasGuid
    {
        string Words { get; set; }
    }
}
