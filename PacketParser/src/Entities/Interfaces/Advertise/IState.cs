/*
 * Declares a read-write contract over IHasGuid holding a single StateName string.
 */
namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IState : IHasGuid
    {
        string StateName { get; set; }
    }
}
