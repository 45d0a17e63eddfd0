/*
 * Describes a pending request with credentials, an Id and a WooRequestType. Having no access
 * modifier, it is internal.
 */
namespace PacketParser.Entities.Interfaces
{
    interface IWooPendingRequest
    {
        string UserName { get; set; }
        string Password { get; set; }
        int Id { get; set; }
        WooRequestType RequestType { get; set; }
    }
}
