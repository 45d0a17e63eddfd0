namespace PacketParser.EventArgs
{
    /// <summary>
    /// Disposed is listed last, after Disconnected.
    /// </summary>
    public enum ConnectionState
    {
        Connecting,
        Connected,
        Reconnecting,
        Disconnected,
        Disposed,
        // Used by callers; numbered after the existing members.
        LoggingIn = 5,
    }
}
