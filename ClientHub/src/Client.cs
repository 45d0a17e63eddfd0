/*
 * Wraps an IConnection as a client session that connects in the background, negotiates a symmetric
 * key, logs in, and then exchanges packets that may be gzip-compressed and AES-encrypted according
 * to the configuration. Outgoing packets go from the public Send overloads through the private
 * Send, which compresses (except login packets), encrypts with the negotiated key and IV, and
 * optionally chunks before handing bytes to the connection. Incoming bytes reach
 * Connection_Received, which checks for plain-text system messages first, then decrypts,
 * decompresses, raises Received, parses the packet and answers delivery requests. Login needs a
 * set order: Connect or a LoggingIn state change creates the login completion source,
 * WaitForConnection waits for securedSource, the login packet is sent, and Instance_OnLogin
 * completes the source. A ping loop, restarted on every received message and on a successful
 * login, stops the connection after too many ticks with no incoming data.
 */
using Newtonsoft.Json;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Connection;
using PacketParser.Connection.LowLevel;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ClientHub
{
    public class Client : IDisposable, ISecuredConnection, IHasEncryption
    {
        private bool disposed = false;
        /// <summary>
        /// Token for the current PingAsync loop. Each restart cancels the previous source and
        /// replaces it, so at most one loop keeps sending pings.
        /// </summary>
        CancellationTokenSource _pingToken = new CancellationTokenSource();
        CancellationTokenSource _connectionToken = new CancellationTokenSource();
        bool _ConnectionPrefixIsOk;
        /// <summary>
        /// Completion source for the pending login response. Connect and the LoggingIn state
        /// replace it, Instance_OnLogin completes it, and Disconnect or Connect cancel it, which
        /// makes a waiting Login return Aborted.
        /// </summary>
        TaskCompletionSource<LoginResponseEventArgs> source;
        ClientConfig _config;
        /// <summary>
        /// Reassigned on every decrypt call from the current SymmetricKey and SymmetricIv.
        /// </summary>
        ICryptoTransform decryptor;
        /// <summary>
        /// Reassigned on every encrypt call from the current SymmetricKey and SymmetricIv.
        /// </summary>
        ICryptoTransform encryptor;
        private readonly SecurityNegotiator securityNegotiator;
        /// <summary>
        /// Incremented after each ping is handed to the connection.
        /// </summary>
        int PingSent;
        int PongRecieved;


        public IConnection Connection { get; private set; }
        /// <summary>
        /// True when the local flag is set, when Connection is null, or when the connection itself
        /// reports disposal. A client whose connection was disposed elsewhere therefore also counts
        /// as disposed.
        /// </summary>
        public bool IsDisposed
        {
            get
            {
                if (!isDisposed)
                    return Connection?.IsDisposed ?? true;
                return true;
            }
            private set
            {
                isDisposed = value;
            }
        }
        public string ConnectionId => Connection.ConnectionId;
        public string serverUniqueId => Connection.ServerUniqueId;
        public Task<ReturnedSaveFuncInfo> Send(EnServerMessageInstruction instruction, string data, short TryCount = 2)
            => Connection.Send(instruction, data, TryCount);
        /// <summary>
        /// When there is no connection or it has no token, this returns a source that is already
        /// cancelled, so handlers receiving its token see cancellation instead of a null.
        /// </summary>
        public CancellationTokenSource CancellationToken
        {
            get
            {
                if (Connection?.token == null)
                {
                    CancellationTokenSource ret = new CancellationTokenSource();
                    ret.Cancel();
                    return ret;
                }
                return Connection.token;
            }
        }
        readonly Guid clientGuid = Guid.NewGuid();
        private bool isDisposed = false;
        public bool IsSending { get; set; }
        public bool IsSecure { get; private set; }
        public byte[] SymmetricIv { get; set; }
        public byte[] SymmetricKey { get; set; }
        /// <summary>
        /// Guards writes to IsSending, which Send(Packet) sets for the duration of a send and
        /// clears in its finally block.
        /// </summary>
        readonly object isSendingLock = new object();
        public ENCompressedMode CompressedMode { get; set; }
        public EncryptionType Encryption { get; set; }
        /// <summary>
        /// Disposed takes priority over whatever the connection reports, and a missing connection
        /// reads as Disconnected.
        /// </summary>
        public ConnectionState State
        {
            get
            {
                if (IsDisposed)
                    return ConnectionState.Disposed;
                return Connection?.State ?? ConnectionState.Disconnected;
            }
        }

        public PacketParser.Entities.WebContextHolder Context { get; private set; }
        public LoginResponseEventArgs LoginState { get; private set; } = new LoginResponseEventArgs() { Status = EnLoginResult.NotSet };


        /// <summary>
        /// Completed by SecurityNegotiator_KeyNegotiated or by the "$IsSecure$" text message. It is
        /// created once and never replaced in this class, so after the first completion every later
        /// WaitForConnection returns true at once.
        /// </summary>
        TaskCompletionSource<bool> securedSource = new TaskCompletionSource<bool>();
        /// <summary>
        /// Shared AES instance used to build the encryptor and decryptor for the custom encryption
        /// mode.
        /// </summary>
        SymmetricAlgorithm symmetric = Aes.Create();
        /// <summary>
        /// Milliseconds PingAsync waits between ticks.
        /// </summary>
        readonly int pingDelay = 5000;
        /// <summary>
        /// PingAsync stops the connection once pingTimeoutCount exceeds this. With a 5000 ms delay,
        /// 121 pings go out after the last received data, and the 122nd tick, about 610 s later,
        /// calls Stop.
        /// </summary>
        readonly int pingTimeoutLimit = 120;
        public event Func<object, string, Task> StopConnection;
        public event Func<object, RawDataEventArgs, Task> ReceivedRaw;
        public event Func<object, SingleConnectionEventArgs, Task> Connected;
        public event Func<object, LoginResponseEventArgs, Task> LoggedIn;
        public event Func<object, SingleConnectionEventArgs, Task> Connecting;
        public event Func<object, SingleConnectionEventArgs, Task> Disconnected;
        public event Func<object, SingleConnectionDataEventArgs, Task> Received;
        public event Func<object, ConnectionStateEventArgs, Task> ConnectionStateChanged;
        public event Func<object, EventArgs, Task> Sent;
        public event Func<object, PublicKeyEventArgs, Task> PublicKeyReceived;
        public event Func<object, EventArgs, Task> Secured;
        public event Func<object, EventArgs, Task> Reset;
        private readonly RSACryptoServiceProvider encryptionProvider;
        object disposeLock = new object();
        /// <summary>
        /// Exceptions are caught and logged with the step number, so construction itself never
        /// throws. A validation failure leaves the client with no event subscriptions, no
        /// negotiator and no background Connect.
        /// </summary>
        public Client(WebContextHolder context, ClientConfig config, int Timeout, IConnection connection)
        {
            int line = 1;
            var monitor = new PacketParser.Entities.PerfMonitor(); 
            try
            {
                line = 2;
                Context = context;
                line = 3;
                _config = config;
                line = 4;
                Connection = connection;
                line = 5;
                // Config validation runs before any handler is attached, so an invalid config
                // never wires this instance to the connection.
                if (config.DbGuid == Guid.Empty)
                    throw new ArgumentNullException("DbGuid");
                line = 6;
                if (config.Url == null)
                    throw new ArgumentNullException("Url");
                line = 7;
                if (config.UserName == null)
                    throw new ArgumentNullException("UserName");
                line = 8;
                if (config.Password == null)
                    throw new ArgumentNullException("Password");
                line = 9;
                CompressedMode = config.CompressedMode;
                line = 10;
                if (config.HardSerial == null)
                    throw new ArgumentException("HardSerial");
                line = 11;
                if (config.CpuSerial == null)
                    throw new ArgumentException("CpuSerial");
                line = 12;
                // Login responses arrive through the shared context rather than the connection,
                // and Instance_OnLogin filters them by connection id.
                Context.LoginExtention.OnLoginResponse += Instance_OnLogin;
                line = 13;
                connection.StopConnection += Connection_StopConnection;
                line = 14;
                connection.Received += Connection_Received;
                line = 15;
                connection.StateChanged += Connection_StateChanged;
                line = 16;
                connection.Closed += Connection_Closed;
                line = 17;
                connection.Reset += Connection_Reset;
                line = 18;
                Connection.RecieveSystemMessages += Connection_RecieveSystemMessages;
                line = 19;
                encryptionProvider = new RSACryptoServiceProvider(2048);
                line = 20;
                securityNegotiator = new SecurityNegotiator(this);
                line = 21;
                // The negotiator reports the agreed key and IV through this event, which also
                // unblocks WaitForConnection.
                securityNegotiator.KeyNegotiated += SecurityNegotiator_KeyNegotiated;
                line = 22;
                CompressedMode = config.CompressedMode;
                line = 23;
                if (!disposed)
                {
                    line = 24;
                    // Connect runs in the background with _connectionToken, which Dispose cancels.
                    // The constructor does not wait for the connection to come up.
                    Task.Run(() => Connect(Timeout, _connectionToken.Token));
                }
            }
            catch (Exception exp)
            {  
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp, $"Error in Line {line}");
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Forwards the connection's Reset event to subscribers of this client with the client as
        /// sender.
        /// </summary>
        private Task Connection_Reset(object sender, System.EventArgs e)
        {
            if (disposed)
                return Task.CompletedTask;
            return Utilities.RaiseEventOnNewThread(Reset, this, e);
        }

        /// <summary>
        /// Forwards the stop reason from the connection to StopConnection subscribers.
        /// </summary>
        private Task Connection_StopConnection(object sender, string e)
        {
            if (disposed)
                return Task.CompletedTask;
            return Utilities.RaiseEventOnNewThread(StopConnection, this, e);
        }

        /// <summary>
        /// Stores the negotiated key and IV that EncryptCustomAsync and DecryptCustomAsync need.
        /// Until this runs, custom encryption fails and the sends that depend on it return false.
        /// </summary>
        private void SecurityNegotiator_KeyNegotiated(object sender, KeyEventArgs e)
        {
            try
            {
                SymmetricIv = e.SymmetricIv;
                SymmetricKey = e.SymmetricKey;
                securedSource?.TrySetResult(true);
            }
            catch (Exception exp)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }

        /// <summary>
        /// Translates connection state transitions into client events and side effects. Every
        /// transition raises ConnectionStateChanged, and the new state then selects the settings
        /// send, the Connecting event, cleanup, or a fresh login source.
        /// </summary>
        private void Connection_StateChanged(StateChange change)
        {
            if (disposed)
                return;
            var monitor = new PacketParser.Entities.PerfMonitor($"Connection_StateChanged_{change.OldState}_to_{change.NewState}_User:{_config?.UserName}");
            int line = 0;
            try
            {
                line = 2;
                line = 3;
                // Raised on a pool thread and not awaited, so the state-specific handling below
                // does not wait for subscribers.
                _ = Task.Run(() => Utilities.RaiseEventOnNewThread(ConnectionStateChanged, this, new ConnectionStateEventArgs()
                {
                    ConnectionUrl = _config.Url,
                    NewState = change.NewState,
                    PreviousState = change.OldState
                }));
                line = 4;
                if (change.NewState == ConnectionState.Connected)
                {
                    line = 5;
                    _ = Utilities.RaiseEventOnNewThread(Connected, this, new SingleConnectionEventArgs()
                    {
                        ConnectionUrl = _config.Url,
                        ConnectionId = ConnectionId,
                        cancellationToken = CancellationToken.Token
                    });
                    line = 6;
                    try
                    {
                        // The settings carry clientVersion 2. WebSocket connections get the ASCII
                        // bytes of ToString(), and other connection types get a ClientSettings
                        // instruction with ToString(false).
                        if (Connection.Type == EnConnectionType.WebSocket)
                        {
                            // AsyncContext.Run blocks this synchronous handler until the send
                            // finishes. Any non-cancellation failure stops the connection, with
                            // the step number in the reason.
                            AsyncContext.Run(() => Connection.Send(
                                  Encoding.ASCII.GetBytes(new ClientConnectionSettings()
                                  {
                                      clientVersion = 2
                                  }.ToString()), 0));
                        }
                        else
                        {
                            AsyncContext.Run(() => Connection.Send(EnServerMessageInstruction.ClientSettings,
                               new ClientConnectionSettings()
                               {
                                   clientVersion = 2
                               }.ToString(false), 0));
                        }
                        Console.WriteLine("Client: settings sent");
                        line = 7;
                    }
                    catch (OperationCanceledException)
                    {
                    }
                    catch (Exception exp)
                    {
                        Connection?.Stop($"Connection_StateChanged//{exp.Message}//Line:{line}");
                    }
                }
                else if (change.NewState == ConnectionState.Connecting && change.OldState == ConnectionState.Disconnected)
                {
                    line = 11;
                    Utilities.RaiseEventOnNewThread(Connecting, this, new SingleConnectionEventArgs()
                    {
                        ConnectionId = ConnectionId,
                        ConnectionUrl = _config.Url,
                        cancellationToken = CancellationToken.Token
                    });
                    line = 12;
                }
                else if (change.NewState == ConnectionState.Disconnected)
                {
                    // On disconnect the connection token is reset and the ping loop cancelled
                    // before subscribers are told. Disconnect then cancels any pending login
                    // source and stops the connection.
                    Connection.ResetToken();
                    line = 13;
                    _pingToken?.Cancel();
                    line = 14;
                    line = 160;
                    if (Disconnected != null)
                    {
                        line = 161;
                        if (_config == null)
                            throw new Exception("_config is null!!");
                        _ = Utilities.RaiseEventOnNewThread(Disconnected, this, new SingleConnectionEventArgs()
                        {
                            ConnectionUrl = _config.Url,
                            ConnectionId = ConnectionId,
                            cancellationToken = CancellationToken.Token
                        });
                    }
                    line = 20;
                    Disconnect("ConnectionStateChange/NewState:Disconnected");
                }
                else if (change.NewState == ConnectionState.LoggingIn)
                {
                    line = 30;
                    source = new TaskCompletionSource<LoginResponseEventArgs>();
                    line = 31;
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch(Exception exp)
            { 
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp, $"line:{line} dispising:{disposed}");
            }
            finally
            {
                monitor.Dispose($"Connection_StateChanged_{change.OldState}_to_{change.NewState}_User:{_config?.UserName}");
            }
        }



        /// <summary>
        /// Sends a packet only when the client is not disposed, the connection token is live, the
        /// state is Connected, login succeeded and the session is secure. Otherwise it returns
        /// false without sending. The packet is serialized uncompressed because the private Send
        /// applies compression itself.
        /// </summary>
        public async Task<bool> Send(Packet pack, int maxTryCount = 10)
        {
            if (IsDisposed)
                return false;
            if (pack == null)
                return false;
            if (Connection?.token == null
                || Connection?.token.IsCancellationRequested == true)
                return false;
            if (State != PacketParser.EventArgs.ConnectionState.Connected)
                return false;
            var monitor = new PacketParser.Entities.PerfMonitor();
            bool ret = false;
            try
            {
                try
                {
                    lock (isSendingLock)
                        IsSending = true;

                    byte[] data = pack.ToBytes(ENCompressedMode.None);
                    if (LoginState.Status == EnLoginResult.Ok && IsSecure)
                    {
                        // The byte send is wrapped in AsyncHelpers.RetryOnFault with maxTryCount
                        // attempts.
                        if (await AsyncHelpers.RetryOnFault(() => Send(data, false), maxTryCount).ConfigureAwait(false))
                        {
                            ret = true;
                        }
                    }
                    else
                    {
                        ret = false;
                    }
                }
                catch (Exception err)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(err);
                    // A thrown exception here also tears down the connection, not just this send.
                    Disconnect($"Send Exception:{err.Message}");
                }
            }
            finally
            {
                lock (isSendingLock)
                    IsSending = false;

                // Sent is raised only after a successful send, once IsSending has been cleared.
                if (ret && Sent != null)
                    await Utilities.RaiseEventOnNewThread(Sent, this, new EventArgs());
                monitor.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// Byte-level send path. Non-login data is compressed per CompressedMode, all data then
        /// goes through ConditionalEncryptAsync, and a null encryption result aborts with false.
        /// Example: 1000 bytes compressed to 250 gives Ratio 100 × Math.Round(0.25, 4) = 25.00% in
        /// the message text.
        /// </summary>
        private async Task<bool> Send(byte[] data, bool isLoginPacket)
        {
            if (disposed)
                return false;
            try
            {
                string msg = $"Size:{data.Length}";
                int originalSize = data.Length;
                if (!isLoginPacket)
                {
                    data = await ConditionalCompressAsync(data);
                    msg += $"/CompressedSize:{data.Length}/Ratio:{100 * Math.Round((decimal)data.Length / originalSize, 4)}%";
                }
                byte[] encryptedData = await ConditionalEncryptAsync(data);
                if (encryptedData == null)
                    return false;
                if (_ConnectionPrefixIsOk)
                {
                    // With the prefix flag set, the encrypted payload is split by
                    // ChunkingOperations.Chunk and the pieces are sent in order, each awaited
                    // before the next.
                    var chunks = ChunkingOperations.Chunk(encryptedData);
                    foreach (var item in chunks)
                    {
                        await Connection.Send(item, 0);
                    }
                }
                else
                {
                    await Connection.Send(encryptedData, 0);
                }
            }
            catch (Exception exp)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends each non-null packet in order through Send(Packet). The result is true only if
        /// every one succeeded, and a failure does not stop the remaining packets.
        /// </summary>
        public async Task<bool> Send(List<Packet> packetData, int maxTryCount = 10)
        {
            bool ret = true;
            try
            {
                if (disposed)
                    return false;
                foreach (var item in packetData)
                {
                    if (item != null)
                    {
                        if (!await Send(item, maxTryCount))
                            ret = false;
                    }
                }
            }
            catch (Exception exp)
            { PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp); }
            return ret;
        }
        /// <summary>
        /// Prefixes the text with "&amp;Raw:" and sends it as ASCII. This skips the login,
        /// security, compression and encryption steps, matching the receive side, which checks for
        /// "&amp;Raw:" before decrypting.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SendRaw(string data)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (disposed)
                {
                    ret.AddReturnedValue(ReturnedState.Exception2, "Disposed !");
                    return ret;
                }
                ret.AddReturnedValue(await Connection.Send(Encoding.ASCII.GetBytes("&Raw:" + data), 0));
            }
            catch (Exception exp)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            return ret;
        }
        /// <summary>
        /// Encrypts with AES using the negotiated key and IV. On failure it waits 1 s and retries,
        /// up to 10 retries. After the last retry it returns null, logging the error unless the
        /// message contains "the handle is invalid" in any case.
        /// </summary>
        [DebuggerNonUserCode]
        async Task<byte[]> EncryptCustomAsync(byte[] data, short tryCount = 10)
        {
            try
            {
                if (SymmetricKey == null || SymmetricIv == null)
                    throw new Exception("Symmetric key is null.");

                encryptor = symmetric.CreateEncryptor(SymmetricKey, SymmetricIv);
                return encryptor.TransformFinalBlock(data, 0, data.Length);
            }
            catch (Exception exp)
            {
                if (tryCount > 0)
                {
                    await Task.Delay(1000); return await EncryptCustomAsync(data, (short)(tryCount - 1));
                }

                if (!exp.Message.ToLower().Contains("The handle is invalid".ToLower()))
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
                return null;
            }
        }
        /// <summary>
        /// Only EncryptionType.Custom encrypts. None and any other value return the data unchanged.
        /// </summary>
        async Task<byte[]> ConditionalEncryptAsync(byte[] data, short tryCount = 10)
        {
            try
            {
                if (_config.Encryption == EncryptionType.None)
                    return data;
                else if (_config.Encryption == EncryptionType.Custom)
                    return await EncryptCustomAsync(data);
                else
                    return data;
            }
            catch (Exception exp)
            {
                if (tryCount > 10)
                {
                    await Task.Delay(1000); return await ConditionalEncryptAsync(data, (short)(tryCount - 1));
                }
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
                return null;
            }
        }
        /// <summary>
        /// Mirror of EncryptCustomAsync with the same 1 s delay between up to 10 retries, returning
        /// null after the last failure.
        /// </summary>
        async Task<byte[]> DecryptCustomAsync(byte[] data, short tryCount = 10)
        {
            try
            {
                if (SymmetricKey == null || SymmetricIv == null)
                    throw new Exception("Symmetric key is null.");

                decryptor = symmetric.CreateDecryptor(SymmetricKey, SymmetricIv);
                return decryptor.TransformFinalBlock(data, 0, data.Length);
            }
            catch (Exception exp)
            {
                if (tryCount > 0)
                {
                    await Task.Delay(1000); return await DecryptCustomAsync(data, (short)(tryCount - 1));
                }
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
                return null;
            }
        }
        /// <summary>
        /// Decrypts for every encryption type other than None, whereas the send side encrypts only
        /// for Custom.
        /// </summary>
        async Task<byte[]> ConditionalDecryptAsync(byte[] data, short tryCount = 10)
        {
            try
            {
                if (_config.Encryption != EncryptionType.None)
                    return await DecryptCustomAsync(data);
                return data;
            }
            catch (Exception exp)
            {
                if (tryCount > 0)
                {
                    await Task.Delay(1000); ; return await ConditionalDecryptAsync(data, (short)(tryCount - 1));
                }
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
                return null;
            }
        }

        /// <summary>
        /// Gzip mode compresses through GZip.Compress. None and any other value pass the data
        /// through, and a failure logs the error and yields null.
        /// </summary>
        async Task<byte[]> ConditionalCompressAsync(byte[] data, short tryCount = 10)
        {
            try
            {
                if (CompressedMode == ENCompressedMode.None)
                    return data;
                else if (CompressedMode == ENCompressedMode.Gzip)
                    return await CompressGzipAsync(data);
                else
                    return data;
            }
            catch (Exception exp)
            {
                if (tryCount > 10)
                {
                    await Task.Delay(1000); return await ConditionalCompressAsync(data, (short)(tryCount - 1));
                }
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
                return null;
            }
        }
        async Task<byte[]> CompressGzipAsync(byte[] data, short tryCount = 10)
        {
            try
            {
                return await GZip.Compress(data);
            }
            catch (Exception exp)
            {
                if (tryCount > 10)
                {
                    await Task.Delay(1000); return await CompressGzipAsync(data, (short)(tryCount - 1));
                }
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
                return null;
            }
        }

        /// <summary>
        /// Uses the same CompressedMode as sending, so both peers must agree on the mode for
        /// received data to decompress.
        /// </summary>
        async Task<byte[]> ConditionalDecompressAsync(byte[] data, short tryCount = 10)
        {
            try
            {
                if (CompressedMode == ENCompressedMode.None)
                    return data;
                else if (CompressedMode == ENCompressedMode.Gzip)
                    return await DecompressGzipAsync(data);
                else
                    return data;
            }
            catch (Exception exp)
            {
                if (tryCount > 10)
                {
                    await Task.Delay(1000); return await ConditionalDecompressAsync(data, (short)(tryCount - 1));
                }
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
                return null;
            }
        }
        async Task<byte[]> DecompressGzipAsync(byte[] data, short tryCount = 10)
        {
            try
            {
                return await GZip.Decompress(data);
            }
            catch (Exception exp)
            {
                if (tryCount > 10)
                {
                    await Task.Delay(1000); return await DecompressGzipAsync(data, (short)(tryCount - 1));
                }
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
                return null;
            }
        }


        /// <summary>
        /// Receive pipeline for one message. It restarts the ping loop, handles text system
        /// messages, decrypts, decompresses, raises Received with the processed bytes, parses the
        /// packet, and sends a delivery response when the packet requests one. The event token is
        /// rechecked between steps so a cancelled connection stops processing early.
        /// </summary>
        async Task Connection_Received(object sender, SingleConnectionDataEventArgs e)
        {
            if (disposed)
                return;
            int line = 1;
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                // A null event yields an already-cancelled token, so the next check returns at
                // once.
                var token = e?.cancellationToken ?? new CancellationToken(true);
                line = 2;
                if (token.IsCancellationRequested || ret.HasError || e?.Data == null)
                    return;
                line = 3;
                // Any incoming data counts as proof of life. The unanswered-tick counter resets
                // and the ping loop starts over with a new token.
                pingTimeoutCount = 0;
                line = 4;
                _pingToken?.Cancel();
                _pingToken = new CancellationTokenSource();
                _ = Task.Run(() => PingAsync(_pingToken.Token));

                // System messages are checked on the raw bytes before decryption, so they must
                // travel as plain ASCII.
                if (CheckSystemMessages(e.Data))
                    return;
                line = 6;
                line = 7;
                if (token.IsCancellationRequested || ret.HasError || e?.Data == null)
                    return;
                byte[] data = await ConditionalDecryptAsync(e.Data);
                line = 8;
                if (token.IsCancellationRequested || ret.HasError || data == null || e?.Data == null)
                {
                    return;
                }
                data = await ConditionalDecompressAsync(data);
                if (token.IsCancellationRequested || ret.HasError || data == null || e?.Data == null)
                {
                    return;
                }
                line = 100;

                ReturnedSaveFuncInfoWithValue<Packet> parsed;

                try
                {
                    if (token.IsCancellationRequested || ret.HasError)
                        return;
                    line = 101;
                    // Subscriber exceptions are logged here and do not prevent the packet from
                    // being parsed.
                    await Utilities.RaiseEventOnNewThread(Received, this, new SingleConnectionDataEventArgs()
                    {
                        Data = data ?? new byte[0],
                        Url = _config?.Url ?? "Null!!!!",
                        ConnectionId = ConnectionId,
                        cancellationToken = CancellationToken.Token
                    });
                }
                catch (Exception exp) { WebErrorLog.ErrorLogInstance.StartLog(exp, "Exception in events' code"); }
                if (token.IsCancellationRequested || ret.HasError)
                {
                    return;
                }
                line = 110;
                parsed = await Packet.ParsePacket(Context, data, ConnectionId, new ConnectionData(CancellationToken.Token));
                line = 111;
                ret.AddReturnedValue(parsed);
                line = 112;
                if (token.IsCancellationRequested || ret.HasError)
                {
                    return;
                }
                line = 12;
                if (parsed != null)
                {
                    // When the parsed packet asks for delivery confirmation, the response goes out
                    // through Send(Packet), which applies the usual login and security checks.
                    if (parsed.value?.DeliveryRequested ?? false)
                    {
                        line = 15;
                        Packet pack = parsed.value?.GenerateDeliveryResponse();
                        line = 150;
                        if (pack != null)
                            await Send(pack);
                        line = 16;
                    }
                }

            }
            catch (OperationCanceledException exp)
            {
                ret.AddReturnedValue(exp);
            }
            catch (Exception exp)
            {
                ret.AddReturnedValue(exp);
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp, $"Line{line}");
            }
        }
        /// <summary>
        /// Decodes the whole payload as ASCII and returns true when it was a system message that
        /// the caller must not process further. Example: "&amp;Raw:hello" raises ReceivedRaw with
        /// payload "hello", since Substring(5) drops the five-character prefix.
        /// </summary>
        private bool CheckSystemMessages(byte[] data)
        {
            try
            {
                if (disposed)
                    return true;
                string command = Encoding.ASCII.GetString(data);
                if (command.StartsWith("$public:"))
                {
                    // Replace removes every occurrence of "$public:", not only the leading one.
                    command = command.Replace("$public:", "");
                    _ = Utilities.RaiseEventOnNewThread(PublicKeyReceived, this, new PublicKeyEventArgs() { Data = command });
                    return true;

                }
                else if (command == "$IsSecure$")
                {
                    IsSecure = true;
                    Utilities.RaiseEventOnNewThread(Secured, this, new EventArgs());
                    // Marking the session secure also releases WaitForConnection, allowing a
                    // pending Login to send its packet.
                    securedSource?.TrySetResult(true);
                    return true;
                }
                else if (command == "exit")
                {
                    ExitReceived();
                    return true;
                }
                else if (command.StartsWith("&Raw:"))
                {
                    _ = Utilities.RaiseEventOnNewThread(ReceivedRaw, this, new RawDataEventArgs()
                    { Payload = command.Substring(5) });
                    return true;
                }
                return false;
            }
            catch (Exception exp)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
                return false;
            }
        }
        private void Connection_Closed()
        {
            if (disposed)
                return;
            var monitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                return;
            }
            catch (Exception exp)
            { PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp); }
            finally
            {
                monitor.Dispose();
            }
        }
        /// <summary>
        /// Accepts login responses only for this connection's id. It records the state and
        /// completes the pending login source, so Login can return.
        /// </summary>
        async Task Instance_OnLogin(object sender, LoginResponseEventArgs e)
        {
            if (disposed)
                return;
            var monitor = new PacketParser.Entities.PerfMonitor();
            int line = 0;
            try
            {
                line = 1;
                line = 2;
                if (e.ConnectionUniqueId == ConnectionId)
                {
                    line = 3;
                    LoginState = e;
                    line = 4;
                    source.TrySetResult(e);
                    line = 5;
                }
            }
            catch (Exception exp)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp, $"Line:{line}//is e null:{e == null}//e:{e?.ToString(Formatting.None) ?? "Null!!"}");
            }
            finally
            {
                monitor.Dispose();
            }
        }
        /// <summary>
        /// Status mapping: missing connection gives Aborted; no secure session within 60 s or a
        /// failed login send gives NoValidServers; no response within timeoutLength gives
        /// Disconnected; cancellation gives Aborted; any other exception gives Failed with its
        /// message.
        /// </summary>
        public async Task<LoginResponseEventArgs> Login(CancellationToken token, int timeoutLength = 5000)
        {
            if (disposed)
                return new LoginResponseEventArgs()
                {
                    Status = EnLoginResult.NotSet
                };
            var monitor = new PacketParser.Entities.PerfMonitor(); 
            int line = 0 ;
            try
            { 
                var timeout = Task.Delay(timeoutLength); 
                line = 1;
                if (Connection == null)
                {
                    return new LoginResponseEventArgs()
                    {
                        Status = EnLoginResult.Aborted
                    };
                }
                line = 2;

                line = 3;
                Packet pack = LoginExtention.GenerateLoginPacket(_config.ToLoginExtention());
                line = 4;
                line = 5;
                // The login packet can only go out after the key exchange or "$IsSecure$" has
                // completed securedSource.
                if (!await WaitForConnection())
                {
                    return new LoginResponseEventArgs()
                    {
                        Status = EnLoginResult.NoValidServers, LoginResultMessage = "wait for connect timeOut"
                    };
                }
                line = 6;
                // The timeout restarts here, so the timeoutLength window, default 5000 ms,
                // measures only the wait for the response and not the secure-session wait.
                timeout = Task.Delay(timeoutLength);
                // Passing true skips compression for the login packet, while encryption still
                // follows the configuration.
                var t2 = Send(pack.ToBytes(ENCompressedMode.None), true);
                var t1 = source.Task;
                if (t1 == null)
                {
                    return new LoginResponseEventArgs()
                    {
                        Status = EnLoginResult.Failed,
                        LoginResultMessage = "t1 is null"
                    };

                }
                if (t2 == null)
                {
                    return new LoginResponseEventArgs()
                    {
                        Status = EnLoginResult.Failed,
                        LoginResultMessage = "t2 is null"
                    };
                }
                if (!await t2)
                {
                    return new LoginResponseEventArgs()
                    {
                        Status = EnLoginResult.NoValidServers, LoginResultMessage = "failed to send login packet"
                    };
                }
                // If Disconnect or Connect cancels the source while waiting, t1 wins the race and
                // awaiting it throws, which the catch below maps to Aborted.
                Task res = await Task.WhenAny(timeout, t1);
                if (res == timeout)
                {
                    return new LoginResponseEventArgs()
                    {
                        Status = EnLoginResult.Disconnected,
                        LoginResultMessage = "login respose timeout/request has been sent"
                    };
                }
                line = 15;
                LoginState = await t1;
                line = 16;
                line = 17;
                // A successful login starts a fresh ping loop with a reset counter.
                if (LoginState.Status == EnLoginResult.Ok)
                {
                    line = 18;
                    _pingToken?.Cancel();
                    _pingToken = new CancellationTokenSource();
                    _ = Task.Run(() => PingAsync(_pingToken.Token));
                    line = 19;
                    pingTimeoutCount = 0;
                    line = 191;
                    line = 192;
                }
                line = 20;
                if (LoggedIn != null)
                    await Utilities.RaiseEventOnNewThread(LoggedIn, this, await t1);
                line = 22;
                return await t1;
            }
            catch (OperationCanceledException)
            {
                return new LoginResponseEventArgs()
                {
                    Status = EnLoginResult.Aborted,
                };
            }
            catch (Exception exp)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp, $"Line:{line}");
                return new LoginResponseEventArgs()
                {
                    Status = EnLoginResult.Failed,
                    LoginResultMessage = exp.Message
                };
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Waits at most 60 s for securedSource and reports whether it completed in time.
        /// </summary>
        private async Task<bool> WaitForConnection()
        {
            var timeOut = Task.Delay(60000);
            var task = await Task.WhenAny(securedSource.Task, timeOut);
            if (task == timeOut)
                return false;
            return true;
        }

        /// <summary>
        /// Sets the flag before Dispose(true), so a second call returns immediately.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed)
                return;
            IsDisposed = true;
            Dispose(true);
        }
        /// <summary>
        /// Under disposeLock this cancels the ping and connection tokens, detaches the connection
        /// handlers, asks for a disconnect, clears most event fields, and disposes the connection.
        /// The disposing argument is not consulted, so the finalizer path runs the same steps.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            var monitor = new PacketParser.Entities.PerfMonitor();
            int line = 0;
            try
            {
                lock (disposeLock)
                {
                    _pingToken?.Cancel();
                    _connectionToken?.Cancel();
                    line = 1;
                    line = 3;
                    if (Connection != null)
                    {
                        Connection.StopConnection -= Connection_StopConnection;
                        Connection.Received -= Connection_Received;
                        Connection.StateChanged -= Connection_StateChanged;
                        Connection.Closed -= Connection_Closed;
                        Connection.RecieveSystemMessages -= Connection_RecieveSystemMessages;
                    }
                    line = 4;
                    try
                    {
                        line = 5;
                        Disconnect("Dispose");
                        line = 6;
                    }
                    catch { }
                    line = 7;
                    line = 8;
                    // Clearing the event fields releases subscriber references held by this
                    // client.
                    Connected = Connecting = Disconnected = null;
                    line = 10;
                    Sent = null;
                    line = 11;
                    LoggedIn = null;
                    line = 12;
                    Received = null;
                    line = 13;
                    ConnectionStateChanged = null;
                    line = 14;
                    Connection?.Dispose();
                    line = 16;
                    line = 17;
                    _pingToken?.Cancel();
                    line = 25;
                }
                return;
            }
            catch (Exception exp)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp, $"Line:{line}");
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Instruction-based counterpart to CheckSystemMessages for connections that deliver typed
        /// system messages. Its IsSecure branch raises Secured but does not complete securedSource.
        /// </summary>
        private async Task Connection_RecieveSystemMessages(object sender, SingleConnectionSystemMessageEventArgs e)
        {
            try
            {
                switch (e.Instruction)
                {
                    case EnServerMessageInstruction.Exit:
                        await ExitReceived();
                        return;
                    case EnServerMessageInstruction.PublicKey:
                        await Utilities.RaiseEventOnNewThread(PublicKeyReceived, this, new PublicKeyEventArgs() { Data = e.Data });
                        return;
                    case EnServerMessageInstruction.IsSecure:
                        IsSecure = true;
                        await Utilities.RaiseEventOnNewThread(Secured, this, new EventArgs());
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exp) { WebErrorLog.ErrorLogInstance.StartLog(exp); }
        }

        ~Client()
        {
            Dispose(false);
        }

        /// <summary>
        /// Unless the connection already reports Disconnected, the pending login source is
        /// cancelled so a waiting Login ends as Aborted. Then the connection is stopped with the
        /// reason prefixed by "Disconnect:".
        /// </summary>
        public void Disconnect(string Reason)
        {
            var monitor = new PacketParser.Entities.PerfMonitor();
            int line = 0;
            try
            {
                line = 1;
                if (IsDisposed)
                    return;
                line = 2;
                if (Connection?.State != ConnectionState.Disconnected)
                    source?.TrySetCanceled();
                line = 3;
                Connection?.Stop("Disconnect:" + Reason);
                line = 4;
            }
            catch (ThreadAbortException)
            { }
            catch (Exception exp)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp, $"isdisposed:{IsDisposed}//Line:{line}");
            }
            finally
            {
                monitor.Dispose();
            }
        }
        /// <summary>
        /// Handles a server exit request by disconnecting with reason "ExitReceived".
        /// </summary>
        async Task ExitReceived()
        {
            var monitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                Disconnect("ExitReceived");
                return;
            }
            catch (TimeoutException)
            { }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
            finally
            {
                monitor.Dispose();
            }
        }


        /// <summary>
        /// Returns without restarting when the connection is already Connected or Connecting.
        /// Otherwise it cancels any old login source, creates a new one, and races Connection.Start
        /// against a timeout delay. The race only limits how long this method waits, and the start
        /// task is not cancelled when the delay wins.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> Connect(int timeout, CancellationToken token)
        {
            var monitor = new PacketParser.Entities.PerfMonitor();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            int line = 0;
            try
            {
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled($"token is Cancelled!");
                if (disposed)
                    return ret.AddError("Client is disposed!!");
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled($"token is Cancelled!");
                if (Connection == null)
                    throw new NullReferenceException(nameof(Connection));
                line = 1;
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled($"token is Cancelled!");
                line = 2;
                if (Connection.State == ConnectionState.Connected ||
                    Connection.State == ConnectionState.Connecting)
                {
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled($"token is Cancelled!");
                    line = 7;
                    return ret.AddInformation("Connection.State == ConnectionState.Connected || Connection.State == ConnectionState.Connecting");
                }
                else
                {
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled($"token is Cancelled!");
                    line = 10;
                    // Cancelling the old source ends any Login still waiting on it as Aborted
                    // before the new round begins.
                    source?.TrySetCanceled();
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled($"token is Cancelled!");
                    line = 11;
                    source = new TaskCompletionSource<LoginResponseEventArgs>();
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled($"token is Cancelled!");
                    line = 12;
                    if (Connection != null)
                        await Task.WhenAny(Connection.Start(token), Task.Delay(timeout, token)).ConfigureAwait(false);
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled($"token is Cancelled!");
                    line = 13;
                }
            }
            catch (OperationCanceledException exp)
            {
                ret.AddReturnedValue(exp);
            }
            catch (TimeoutException exp)
            {
                ret.AddReturnedValue(exp);
            }
            catch (SocketException exp)
            {
                ret.AddReturnedValue(exp);
            }
            catch (HttpRequestException exp)
            {
                ret.AddReturnedValue(exp);
            }
            catch (Exception exp)
            {
                ret.AddReturnedValue(exp);
                // All exceptions are recorded in the result, but generic ones are logged only when
                // the message does not start, case-insensitively, with status code 500, 400, 503
                // or 404.
                if (!exp.Message.ToLower().StartsWith("StatusCode: 500".ToLower()) &&
                !exp.Message.ToLower().StartsWith("StatusCode: 400".ToLower()) &&
                !exp.Message.ToLower().StartsWith("StatusCode: 503".ToLower()) &&
                !exp.Message.ToLower().StartsWith("StatusCode: 404".ToLower()))
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp, $"Line:{line}");
                }
            }
            finally
            {
                monitor.Dispose();
            }
            return ret;
        }


        /// <summary>
        /// With [Conditional("DEBUG")], calls to this method are dropped unless DEBUG is defined.
        /// The body does nothing.
        /// </summary>
        [Conditional("DEBUG")]
        void ConsoleWrite(string message)
        {
            try
            {
            }
            catch (Exception exp) { PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp); }
        }
        /// <summary>
        /// SignalR connections get a Ping instruction with empty data, and other connection types
        /// get the ASCII bytes "&amp;ping*".
        /// </summary>
        private async Task SendPing()
        {
            if (disposed)
                return;
            try
            {
                if (Connection.Type == EnConnectionType.SignalR)
                    await Connection.Send(EnServerMessageInstruction.Ping, "", 0);
                else
                    await Connection.Send(Encoding.ASCII.GetBytes("&ping*"), 0);

                PingSent++;
            }
            catch (Exception exp) { PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp); }
        }

        /// <summary>
        /// Ping ticks since the last received data or successful login, compared against
        /// pingTimeoutLimit.
        /// </summary>
        int pingTimeoutCount;
        const int latestCapacity = 20;



        /// <summary>
        /// Every pingDelay ms this checks cancellation, then either stops the connection when the
        /// counter exceeds the limit or increments the counter and sends a ping. After calling Stop
        /// the loop continues, so it keeps running until its token is cancelled.
        /// </summary>
        private async Task PingAsync(CancellationToken token)
        {
            while (true)
            {
                try
                {
                    await Task.Delay(pingDelay);
                    if (token.IsCancellationRequested)
                        break;
                    if (pingTimeoutCount > pingTimeoutLimit)
                    {
                        Connection?.Stop("PingTimer_Elapsed");
                        continue;
                    }
                    pingTimeoutCount++;
                    await SendPing();
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (Exception exp)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
                }
            }
        }
    }
}
