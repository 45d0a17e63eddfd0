/*
 * Declares a read-write contract over IHasGuid holding a Words string.
 */
namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IContentBlackList : IHasGuid
    {
        string Words { get; set; }
    }
}
