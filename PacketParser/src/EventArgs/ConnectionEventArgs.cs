using System.Threading;

namespace PacketParser.EventArgs
{
    /// <summary>
    /// One hub connection (its url and id) going up or down.
    /// </summary>
    public class SingleConnectionEventArgs : BaseEventArgs
    {
        public string ConnectionUrl { get; set; }
        public string ConnectionId { get; set; }
        public CancellationToken cancellationToken { get; set; }
    }

    public class ConnectionStateEventArgs : BaseEventArgs
    {
        public string ConnectionUrl { get; set; }
        public ConnectionState PreviousState { get; set; }
        public ConnectionState NewState { get; set; }
    }

    /// <summary>
    /// Kept per context; holds no resources of its own.
    /// </summary>
    public class DateTimeManager : System.IDisposable
    {
        public void Dispose()
        {

        }
    }
}
