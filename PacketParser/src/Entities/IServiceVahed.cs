/*
 * A named unit entry for services with a description and a status flag, extending IHasGuid.
 */
namespace PacketParser.Entities
{
    public interface IServiceVahed : IHasGuid
    {
        string Description { get; set; }
        string Name { get; set; }
        bool Status { get; set; }
    }
}
