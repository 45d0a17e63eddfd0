/*
 * Pairs a word string with a numeric Id.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IFullTextWord
    {
        int Id { get; set; }
        string Word { get; set; }
    }
}
