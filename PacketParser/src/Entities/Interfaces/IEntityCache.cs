/*
 * Marks a cached entity with the kind of change it carries.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IEntityCache : IHasGuid
    {
        EntityChangeSt ChangeStatus { get; set; }
    }
}
