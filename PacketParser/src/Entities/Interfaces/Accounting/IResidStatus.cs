/*
 * Declares a read-write contract over IHasGuid for a named entry with a Status flag and a
 * description.
 */
using PacketParser.Entities.Interfaces.Accounting.Aghsat;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IResidStatus : IHasGuid
    {
        string Name { get; set; }
        bool Status { get; set; }
        string Description { get; set; }
    }
}
