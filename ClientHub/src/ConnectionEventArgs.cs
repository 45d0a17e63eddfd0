using PacketParser.EventArgs;
using System;
using System.Threading;

namespace ClientHub
{
    /// <summary>
    /// Raised by a Client when its connection connects, is connecting or disconnects.
    /// </summary>
    public class SingleConnectionEventArgs : EventArgs
    {
        public string ConnectionUrl { get; set; }
        public string ConnectionId { get; set; }
        public CancellationToken cancellationToken { get; set; }
    }

    /// <summary>
    /// Raised by a Client on every state change of its connection.
    /// </summary>
    public class ConnectionStateEventArgs : EventArgs
    {
        public string ConnectionUrl { get; set; }
        public ConnectionState NewState { get; set; }
        public ConnectionState PreviousState { get; set; }
    }

    /// <summary>
    /// Marks a connection whose frames can be encrypted with a key agreed with the server.
    /// </summary>
    public interface ISecuredConnection
    {
    }
}
