/*
 * Declares a read-write contract over IHasGuid holding a single CityName string.
 */
namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IDivarCities : IHasGuid
    {
        string CityName { get; set; }
    }
}
