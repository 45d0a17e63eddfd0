/*
 * Title record that extends IHasGuid, with a name and a status flag.
 */
namespace PacketParser.Entities
{
    public interface ICusTitle : IHasGuid
    {
        string Name { get; set; }
        bool Status { get; set; }
    }
}
