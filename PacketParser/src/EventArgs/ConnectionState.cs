/*
 * Connection lifecycle states; LoggingIn is pinned to 5, directly after Disposed at 4.
 */
namespace PacketParser.EventArgs
{
    public enum ConnectionState
    {
        Connecting,
        Connected,
        Reconnecting,
        Disconnected,
        Disposed,
        LoggingIn = 5,
    }
}
