/*
 * A named entry with a description and a status flag, extending IHasGuid.
 */
namespace PacketParser.Entities
{
    public interface IPrdVahed : IHasGuid
    {
        string Description { get; set; }
        string Name { get; set; }
        bool Status { get; set; }
    }
}
