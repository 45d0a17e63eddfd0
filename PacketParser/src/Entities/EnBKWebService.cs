/*
 * Short three-way setting: None 0, Yes 1, ByFactory 2; default is None.
 */
namespace PacketParser.Entities
{
    public enum EnBKWebService : short
    {
        None = 0,
        Yes = 1,
        ByFactory = 2,
    }
}
