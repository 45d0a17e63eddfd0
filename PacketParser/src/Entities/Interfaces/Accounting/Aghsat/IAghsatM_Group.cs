/*
 * Declares a decimal Sum and an int Count, both read-write, on top of IHasGuid.
 */
namespace PacketParser.Entities.Interfaces.Accounting.Aghsat
{
    public interface IAghsatM_Group : IHasGuid
    {
        decimal Sum { get; set; }
        int Count { get; set; }
    }
}
