/*
 * Read-only short Id contract, the 16-bit counterpart of IHasIntId.
 */
namespace PacketParser.Entities
{
    public interface IHasShortId
    {
        short Id { get; }
    }
}
