/*
 * A named service grouping with a description and a status flag, extending IHasGuid.
 */
namespace PacketParser.Entities
{
    public interface IServiceGroup : IHasGuid
    {  
        string Description { get; set; }
        string Name { get; set; }
        bool Status { get; set; }
    }
}
