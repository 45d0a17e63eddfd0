using Microsoft.AspNetCore.SignalR.Client;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Connection.LowLevel;
using PacketParser.Entities;
using PacketParser.EventArgs;
using PacketParser.Mapping;
using SignalRCoreConnectionCore.Mappers;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace SignalRCoreConnectionCore
{
    /// <summary>
    /// IConnection over an ASP.NET Core SignalR HubConnection. The hub methods below are the
    /// whole wire contract, used by both sides: data frames and system messages, each way.
    /// </summary>
    public class SignalRCoreConnection : IConnection
    {
        /// <summary>Client to hub: one data frame (byte[]).</summary>
        public const string SendMethod = "Send";
        /// <summary>Client to hub: (EnServerMessageInstruction, string).</summary>
        public const string SendSystemMessageMethod = "SendSystemMessage";
        /// <summary>Hub to client: one data frame (byte[]).</summary>
        public const string ReceiveMethod = "Receive";
        /// <summary>Hub to client: (EnServerMessageInstruction, string).</summary>
        public const string ReceiveSystemMessageMethod = "ReceiveSystemMessage";

        readonly HubConnection hubConnection;
        readonly string url;
        ConnectionState lastState = ConnectionState.Disconnected;

        public event Func<object, SingleConnectionSystemMessageEventArgs, Task> RecieveSystemMessages;
        public event Func<object, SingleConnectionDataEventArgs, Task> Received;
        public event Func<object, string, Task> StopConnection;
        public event Func<object, System.EventArgs, Task> Reset;
        public event Action<StateChange> StateChanged;
        public event Action Closed;

        public SignalRCoreConnection(string url)
        {
            this.url = url;
            hubConnection = new HubConnectionBuilder().WithUrl(url).Build();
            hubConnection.On<byte[]>(ReceiveMethod, data =>
                Utilities.RaiseEvent(Received, this, new SingleConnectionDataEventArgs()
                {
                    Data = data,
                    cancellationToken = token.Token,
                    ConnectionId = ConnectionId,
                    Url = url
                }));
            hubConnection.On<EnServerMessageInstruction, string>(ReceiveSystemMessageMethod, (instruction, data) =>
                Utilities.RaiseEvent(RecieveSystemMessages, this, new SingleConnectionSystemMessageEventArgs()
                {
                    Instruction = instruction,
                    Data = data,
                    cancellationToken = token.Token,
                    ConnectionId = ConnectionId,
                    Url = url
                }));
            hubConnection.Closed += HubConnection_Closed;
        }

        public string ConnectionId { get; set; } = Guid.NewGuid().ToString();
        public string ServerUniqueId => hubConnection.ConnectionId;
        public CancellationTokenSource token { get; private set; } = new CancellationTokenSource();
        public EnConnectionType Type => EnConnectionType.SignalR;
        public bool IsDisposed { get; private set; }

        public ConnectionState State
        {
            get
            {
                if (IsDisposed)
                    return ConnectionState.Disposed;
                return ConnectionStateMapper.Instance.Map(new MapperItemContainer<HubConnectionState>(hubConnection.State)).Value;
            }
        }

        void RaiseStateChanged()
        {
            var next = State;
            var previous = lastState;
            if (previous == next)
                return;
            lastState = next;
            StateChanged?.Invoke(new StateChange() { OldState = previous, NewState = next });
        }

        public async Task Start(CancellationToken cancellationToken)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    if (IsDisposed || hubConnection.State != HubConnectionState.Disconnected)
                        return;
                    var start = hubConnection.StartAsync(cancellationToken);
                    RaiseStateChanged();
                    await start;
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, url);
                }
                RaiseStateChanged();
            }
        }

        public async Task Stop(string Reason)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    if (hubConnection.State == HubConnectionState.Disconnected)
                        return;
                    await Utilities.RaiseEvent(StopConnection, this, Reason);
                    await hubConnection.StopAsync();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, Reason);
                }
            }
        }

        private Task HubConnection_Closed(Exception arg)
        {
            token.Cancel();
            RaiseStateChanged();
            Closed?.Invoke();
            return Task.CompletedTask;
        }

        public void ResetToken()
        {
            if (token.IsCancellationRequested)
                token = new CancellationTokenSource();
            _ = Utilities.RaiseEvent(Reset, this, System.EventArgs.Empty);
        }

        public Task<ReturnedSaveFuncInfo> Send(byte[] data, short TryCount = 0)
            => InvokeAsync(SendMethod, TryCount, data);

        public Task<ReturnedSaveFuncInfo> Send(EnServerMessageInstruction instruction, string data, short TryCount = 0)
            => InvokeAsync(SendSystemMessageMethod, TryCount, instruction, data);

        /// <summary>
        /// Tries once plus TryCount more times, a second apart, while the connection is up.
        /// </summary>
        async Task<ReturnedSaveFuncInfo> InvokeAsync(string method, short tryCount, params object[] args)
        {
            var ret = new ReturnedSaveFuncInfo();
            for (int i = 0; ; i++)
            {
                try
                {
                    await hubConnection.SendCoreAsync(method, args, token.Token);
                    return ret;
                }
                catch (Exception ex)
                {
                    if (i >= tryCount || IsDisposed || hubConnection.State != HubConnectionState.Connected)
                        return ret.AddReturnedValue(ex);
                    await Task.Delay(1000);
                }
            }
        }

        public void Dispose()
        {
            if (IsDisposed)
                return;
            IsDisposed = true;
            try
            {
                token.Cancel();
                _ = hubConnection.DisposeAsync();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
