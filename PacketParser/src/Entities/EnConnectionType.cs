namespace PacketParser.Entities
{
    /// <summary>
    /// Implicit values: SignalRClassic 0, SignalRCore 1.
    /// </summary>
    public enum EnConnectionType : int
    {
        SignalRClassic,
        SignalRCore,
        // Used by callers; numbered after the existing members.
        WebSocket = 2,
        SignalR = 3,
    }
}
