/*
 * Contract for a low-level connection that raises async events for received data, system messages,
 * stop and reset, and plain events for state changes and closing. Callers Start it with a
 * CancellationToken and Stop it with a reason. Send takes either raw bytes or an instruction with
 * string data, and both overloads default TryCount to 0 and return a ReturnedSaveFuncInfo.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Entities;

namespace PacketParser.Connection.LowLevel
{
    public interface IConnection : IDisposable
    {
        event Func<object, SingleConnectionSystemMessageEventArgs, Task> RecieveSystemMessages;
        event Func<object, SingleConnectionDataEventArgs, Task> Received;

        event Func<object, string, Task> StopConnection;

        event Func<object, System.EventArgs, Task> Reset;

        event Action<StateChange> StateChanged;
        event Action Closed;


        string ConnectionId { get; set; }
        string ServerUniqueId { get; }
        CancellationTokenSource token { get; }
        Task Stop(string Reason);
        Task<ReturnedSaveFuncInfo> Send(byte[] data, short TryCount = 0);

        Task<ReturnedSaveFuncInfo> Send(EnServerMessageInstruction instruction, string data,
            short TryCount = 0);

        Task Start(CancellationToken token);
        ConnectionState State { get; }
        void ResetToken();
        EnConnectionType Type { get; }
        bool IsDisposed { get; }
    }
}
