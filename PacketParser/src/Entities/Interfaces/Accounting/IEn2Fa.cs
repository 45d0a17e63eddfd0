/*
 * Declares a read-write contract over IHasGuid with an LName, an FName and a Status flag.
 */
using PacketParser.Settings.Accounting;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IEn2Fa : IHasGuid
    {
        string LName { get; set; }
        string FName { get; set; }
        bool Status { get; set; }
    }
}
