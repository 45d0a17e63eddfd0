/*
 * Read-only int Id contract; IFileManagement builds on it.
 */
namespace PacketParser.Entities
{
    public interface IHasIntId
    {
        int Id { get; }
    }
}
