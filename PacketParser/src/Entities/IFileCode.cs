/*
 * Integer ID and name pair; unlike IHasIntId, the ID here is settable and spelled ID.
 */
namespace PacketParser.Entities
{
    public interface IFileCode
    {
        int ID { get; set; }
        string Name { get; set; }
    }
}
