/*
 * Int transports; the first two take 0 and 1 implicitly, and the explicit 2 and 3 continue that
 * run.
 */
namespace PacketParser.Entities
{
    public enum EnConnectionType : int
    {
        SignalRClassic,
        SignalRCore,
        WebSocket = 2,
        SignalR = 3,
    }
}
