/*
 * Numeric action codes for address messages: SaveRequest is 0 and SaveResponse is 1.
 */
namespace PacketParser.Entities
{
    public enum CusAddressAction
    {
        SaveRequest = 0,
        SaveResponse = 1
    }
}
