/*
 * Lets a model report the name of its SQL table through a method rather than a property.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface ISqlServeModel
    {
        string TableName();
    }
}
