/*
 * Declares a read-write contract over IHasGuid with three string parts, Part1 to Part3, and a
 * description.
 */
namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IGhafase : IHasGuid
    {
        string Part1 { get; set; }
        string Part2 { get; set; }
        string Part3 { get; set; }
        string Description { get; set; }
    }
}
