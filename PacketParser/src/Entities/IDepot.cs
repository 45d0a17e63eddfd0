/*
 * Depot record that extends IHasGuid, with name, description and the Manfi and Status flags.
 */
namespace PacketParser.Entities
{
    public interface IDepot : IHasGuid
    {
        string Description { get; set; }
        bool Manfi { get; set; }
        string Name { get; set; }
        bool Status { get; set; }
    }
}
