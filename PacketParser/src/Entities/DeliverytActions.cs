/*
 * Delivery read action codes without display labels; here ReadRequest is 1, not 5 as in the
 * labelled enums.
 */
namespace PacketParser.Entities
{
    public enum DeliverytActions
    {
        Unknown = 0,
        ReadRequest = 1,
        ReadResponse = 2,
    }
}
