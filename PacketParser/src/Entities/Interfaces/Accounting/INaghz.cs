/*
 * Declares a read-write contract over IHasGuid with a Message, a short Count and a Status flag.
 */
namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface INaghz : IHasGuid
    {
        string Message { get; set; }
        short Count { get; set; }
        bool Status { get; set; }
    }
}
