using Ninject;
using Ninject.Parameters;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Connection.LowLevel;
using PacketParser.Entities;
using PacketParser.EventArgs;
using PacketParser.TransferLayer.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ClientHub
{
    /// <summary>
    /// Owns one Client per ClientConfig, each on its own IConnection from the kernel (the config's
    /// Url is handed to the connection's constructor as "url"). Packets go out through the first
    /// client that is logged in.
    /// </summary>
    public class Buffer : IDisposable, ISender
    {
        readonly StandardKernel kernel;
        readonly List<Client> clients = new List<Client>();
        readonly ConcurrentDictionary<string, Buffer> customerBuffers = new ConcurrentDictionary<string, Buffer>();
        readonly SemaphoreSlim connectLock = new SemaphoreSlim(1, 1);
        readonly List<KeyValuePair<Priority, TaskCompletionSource<bool>>> sendTurns = new List<KeyValuePair<Priority, TaskCompletionSource<bool>>>();
        bool sendBusy;
        LoginResponseEventArgs lastLogin = new LoginResponseEventArgs() { Status = EnLoginResult.NotSet };
        bool isDisposed;

        public ENSource Source { get; }
        public WebContextHolder Context { get; }
        public List<ClientConfig> Configs { get; private set; }

        public event Func<object, System.EventArgs, Task> Connected;
        public event Func<object, System.EventArgs, Task> Disconnected;
        public event Func<object, LoginResponseEventArgs, Task> LoggedIn;

        public Buffer(ENSource source, StandardKernel kernel, WebContextHolder context)
        {
            Source = source;
            this.kernel = kernel;
            Context = context;
        }

        Client LoggedInClient
        {
            get
            {
                lock (clients)
                    return clients.FirstOrDefault(c => !c.IsDisposed && c.IsSecure && c.LoginState?.Status == EnLoginResult.Ok);
            }
        }

        public LoginResponseEventArgs LoginState => LoggedInClient?.LoginState ?? lastLogin;

        public ConnectionState State
        {
            get
            {
                lock (clients)
                    return LoggedInClient?.State ?? clients.FirstOrDefault()?.State ?? ConnectionState.Disconnected;
            }
        }

        public CancellationToken CancellationToken
        {
            get
            {
                lock (clients)
                    return (LoggedInClient ?? clients.FirstOrDefault())?.CancellationToken.Token ?? new CancellationToken(true);
            }
        }

        /// <summary>
        /// Connects and logs in to every config (null keeps the configs of the last call), each
        /// stamped with dbGuid. The value is the first successful login, else the last answer.
        /// </summary>
        public async Task<ReturnedSaveFuncInfoWithValue<LoginResponseEventArgs>> ConnectAsync(List<ClientConfig> configs, CancellationToken cancellationToken, Guid dbGuid, int timeout = 30000)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<LoginResponseEventArgs>();
            using (var perfMonitor = new PerfMonitor())
            {
                await connectLock.WaitAsync(cancellationToken);
                try
                {
                    if (isDisposed)
                        return ret.AddError("Buffer is disposed!");
                    Configs = configs ?? Configs ?? new List<ClientConfig>();
                    lock (clients)
                    {
                        foreach (var old in clients)
                            old.Dispose();
                        clients.Clear();
                    }
                    foreach (var config in Configs)
                    {
                        if (cancellationToken.IsCancellationRequested)
                            return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                        config.DbGuid = dbGuid;
                        var client = new Client(Context, config, timeout, kernel.Get<IConnection>(new ConstructorArgument("url", config.Url)));
                        client.Connected += (s, e) => Utilities.RaiseEvent(Connected, this, e);
                        client.Disconnected += (s, e) => Utilities.RaiseEvent(Disconnected, this, e);
                        client.LoggedIn += (s, e) => Utilities.RaiseEvent(LoggedIn, this, e);
                        lock (clients)
                            clients.Add(client);
                        var login = client.Login(cancellationToken, timeout);
                        if (await Task.WhenAny(login, Task.Delay(timeout, cancellationToken)) != login)
                        {
                            lastLogin = new LoginResponseEventArgs() { Status = EnLoginResult.NoValidServers, LoginResultMessage = "login timeout" };
                            continue;
                        }
                        lastLogin = await login;
                        if (ret.value == null || ret.value.Status != EnLoginResult.Ok)
                            ret.value = lastLogin;
                    }
                    ret.value = ret.value ?? lastLogin;
                    if (ret.value.Status != EnLoginResult.Ok)
                        ret.AddError(ret.value.LoginResultMessage ?? ret.value.Status.ToString());
                }
                catch (OperationCanceledException ex)
                {
                    ret.AddReturnedValue(ex);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }
                finally
                {
                    connectLock.Release();
                }
            }
            return ret;
        }

        /// <summary>
        /// Sends through the logged-in client without waiting for the server's delivery ack. One
        /// SendData goes out at a time; of those waiting, the highest priority goes next.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SendData(Packet packet, Priority priority = Priority.Normal)
            => SendData(new List<Packet>() { packet }, priority);

        public async Task<ReturnedSaveFuncInfo> SendData(List<Packet> packets, Priority priority = Priority.Normal)
        {
            var ret = new ReturnedSaveFuncInfo();
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    var client = LoggedInClient;
                    if (client == null)
                        return ret.AddError("No logged in connection!");
                    await WaitSendTurn(priority);
                    try
                    {
                        if (!await client.Send(packets))
                            ret.AddError("Send failed!");
                    }
                    finally
                    {
                        EndSendTurn();
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }
            }
            return ret;
        }

        async Task WaitSendTurn(Priority priority)
        {
            TaskCompletionSource<bool> turn;
            lock (sendTurns)
            {
                if (!sendBusy)
                {
                    sendBusy = true;
                    return;
                }
                turn = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                sendTurns.Add(new KeyValuePair<Priority, TaskCompletionSource<bool>>(priority, turn));
            }
            await turn.Task;
        }

        void EndSendTurn()
        {
            lock (sendTurns)
            {
                var next = sendTurns.OrderByDescending(t => t.Key).FirstOrDefault();
                if (next.Value == null)
                {
                    sendBusy = false;
                    return;
                }
                sendTurns.Remove(next);
                next.Value.SetResult(true);
            }
        }

        Task ISender.SendData(Packet Data, string guid)
        {
            Client client;
            lock (clients)
                client = clients.FirstOrDefault(c => c.ConnectionId == guid);
            return client?.Send(Data) ?? Task.CompletedTask;
        }

        /// <summary>
        /// Sends each packet and waits for the server's delivery ack: up to timeout seconds per
        /// try, tryCount tries spanSecond seconds apart. With no logged-in client it first checks
        /// once a second, secondTryCount times.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SendAndWaitForResponse(List<Packet> packets, CancellationToken token, int timeout = 20, short spanSecond = 2, short tryCount = 10, short secondTryCount = 10)
        {
            var ret = new ReturnedSaveFuncInfo();
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    var client = LoggedInClient;
                    for (int i = 0; client == null && i < secondTryCount; i++)
                    {
                        await Task.Delay(1000, token);
                        client = LoggedInClient;
                    }
                    if (client == null)
                        return ret.AddError("No logged in connection!");
                    foreach (var packet in packets ?? new List<Packet>())
                    {
                        if (token.IsCancellationRequested)
                            return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                        if (!await PacketDeliveryManager.Send(this, packet, Context, timeout, tryCount, spanSecond, client.ConnectionId))
                            ret.AddError($"No delivery for {packet?.PacketType} {packet?.PacketReferenceId}");
                    }
                }
                catch (OperationCanceledException ex)
                {
                    ret.AddReturnedValue(ex);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// A Buffer of its own for a customer's login on the same servers (no sync), kept and
        /// reused while it stays logged in.
        /// </summary>
        public async Task<ReturnedSaveFuncInfoWithValue<Buffer>> GetCustomerBuffer(string customerUsername, string customerPassword, CancellationToken token, int timeout)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<Buffer>();
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    var key = customerUsername + "\n" + customerPassword;
                    if (customerBuffers.TryGetValue(key, out var existing) && existing.LoggedInClient != null)
                    {
                        ret.value = existing;
                        return ret;
                    }
                    var configs = (Configs ?? new List<ClientConfig>()).Select(c =>
                    {
                        var copy = c.Copy();
                        copy.CustomerUsername = customerUsername;
                        copy.CustomerPassword = customerPassword;
                        copy.SyncRequested = false;
                        return copy;
                    }).ToList();
                    var buffer = new Buffer(Source, kernel, Context);
                    ret.AddReturnedValue(await buffer.ConnectAsync(configs, token, configs.FirstOrDefault()?.DbGuid ?? Guid.Empty, timeout));
                    if (customerBuffers.TryRemove(key, out var old))
                        old.Dispose();
                    customerBuffers[key] = buffer;
                    ret.value = buffer;
                }
                catch (OperationCanceledException ex)
                {
                    ret.AddReturnedValue(ex);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }
            }
            return ret;
        }

        public void Dispose()
        {
            if (isDisposed)
                return;
            isDisposed = true;
            try
            {
                lock (clients)
                {
                    foreach (var client in clients)
                        client.Dispose();
                    clients.Clear();
                }
                foreach (var buffer in customerBuffers.Values)
                    buffer.Dispose();
                customerBuffers.Clear();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
