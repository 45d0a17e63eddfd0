/*
 * Contract for an encryption layer that exposes an IConnection and raises events for a received
 * public key, for securing and for reset. Its Send defaults TryCount to 2, whereas IConnection's
 * defaults to 0.
 */
using System;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Entities;

namespace PacketParser.Connection.LowLevel
{
    public interface IHasEncryption
    {
        event Func<object, PublicKeyEventArgs, Task> PublicKeyReceived;

        event Func<object, System.EventArgs, Task> Secured;

        event Func<object, System.EventArgs, Task> Reset;


        IConnection Connection { get; }

        Task<ReturnedSaveFuncInfo> Send(EnServerMessageInstruction instruction, string data, short TryCount = 2);
    }
}
