using PacketParser.Entities;

namespace EntityCache.Persistence
{
    /// <summary>
    /// Save and delivery outcomes of a synced row. Each value carries the number of the
    /// ServerStatusForClient member of the same meaning, so the casts the repositories make keep it.
    /// </summary>
    internal enum ServerStatus : short
    {
        Saved = (short)ServerStatusForClient.Saved,
        SaveError = (short)ServerStatusForClient.SaveError,
        Delivered = (short)ServerStatusForClient.Delivered,
        DeliveryError = (short)ServerStatusForClient.DeliveredFailed,
    }

    /// <summary>
    /// States of a request to the host, numbered like ServerStatusForClient.
    /// </summary>
    internal static class Request
    {
        internal enum Status : short
        {
            Saved = (short)ServerStatusForClient.Saved,
            SentToHost = (short)ServerStatusForClient.Sent,
            Success = (short)ServerStatusForClient.Success,
            Failed = (short)ServerStatusForClient.Failed,
        }
    }
}
