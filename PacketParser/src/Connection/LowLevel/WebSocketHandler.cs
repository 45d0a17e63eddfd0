using System;
using System.Security.Cryptography;
using System.Threading;
using PacketParser.EventArgs;
using System.Net.Sockets;
using Nito.AsyncEx;
using PacketParser.Entities;

namespace PacketParser.Connection.LowLevel
{
    /// <summary>
    /// Both old and new delay are carried so handlers can compare them.
    /// </summary>
    public class ChangeSendDelayEventArgs : System.EventArgs
    {
        public long MilisecondsDelayBetweenSend_old { get; set; }
        public long MilisecondsDelayBetweenSend_new { get; set; }
    }

    public class KeyEventArgs : System.EventArgs
    {
        public byte[] SymmetricKey { get; set; }
        public byte[] SymmetricIv { get; set; }
    }

    public class RawDataEventArgs : System.EventArgs
    {
        public string Payload { get; set; }
    }

    /// <summary>
    /// This class, PublicKeyEventArgs and StateChange do not derive from System.EventArgs, unlike
    /// the other argument types here.
    /// </summary>
    public class SingleConnectionSystemMessageEventArgs
    {
        public string Data { get; set; }
        public CancellationToken cancellationToken { get; set; }
        public string ConnectionId { get; set; }
        public string Url { get; set; }
        public PacketParser.Entities.EnServerMessageInstruction Instruction { get; set; }
    }

    /// <summary>
    /// Raw bytes of one message, tagged with its connection id and url.
    /// </summary>
    public class SingleConnectionDataEventArgs : System.EventArgs
    {
        public byte[] Data { get; set; }
        public CancellationToken cancellationToken { get; set; }
        public string ConnectionId { get; set; }
        public string Url { get; set; }
    }

    public class PublicKeyEventArgs
    {
        public string Data { get; set; }
    }

    public class StateChange
    {
        public PacketParser.EventArgs.ConnectionState OldState { get; set; }
        public PacketParser.EventArgs.ConnectionState NewState { get; set; }
    }

    /// <summary>
    /// Same shape as KeyEventArgs, held as a plain value rather than event data.
    /// </summary>
    public class ConnectionKey
    {
        public byte[] SymmetricKey { get; set; }
        public byte[] SymmetricIv { get; set; }
    }
}
