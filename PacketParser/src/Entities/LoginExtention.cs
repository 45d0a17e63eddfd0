/*
 * Carries a client's login data, builds Login packets for each login step, and turns received
 * Login packets back into awaited events. Each Generate method puts the numeric LoginActions code
 * as text in Args[0], and GetAction reads it back when DataReceived handles the packet on the
 * other side. A request carries this whole object as JSON, a response carries a
 * LoginResponseEventArgs, and the processed notice carries no payload. Dispose drops every event
 * subscriber, and IsDisposed is kept out of serialization.
 */
using Newtonsoft.Json;
using PacketParser.EventArgs;
using SharedPerformanceEntites.Entities.Interfaces;
using System;
using System.ComponentModel;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using PacketParser;
namespace PacketParser.Entities
{
    public class LoginExtention : Serializable<LoginExtention>, ILoginExtention, INpDisposable, IDisposable
    {
        public Guid DbGuid { get; set; } = Guid.Empty;

        public string CpuSerial { get; set; } = "";
        public string HardSerial { get; set; } = "";
        public string CustomerUsername { get; set; } = "";
        public string CustomerPassword { get; set; } = "";
        public bool SyncRequested { get; set; } = true;
        /// <summary>
        /// Handlers return Task so that DataReceived can await them, passing the connection's
        /// cancellation token through Utilities.RaiseEvent.
        /// </summary>
        public event Func<object, LoginRequestEventArgs, Task> OnLoginRequest;
        public event Func<object, LoginResponseEventArgs, Task> OnLoginResponse;
        public event Func<object, LoginResponseProcessedEventArgs, Task> OnLoginResponseProcessed;
        public ENSource Source { get; set; }
        public long AndroidIme { get; set; }
        public long LkSerial { get; set; }

        public WebUserInformation UserInfo { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string LoginResultMessage { get; set; }
        public EnLoginResult Status { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// The attribute does not assign the property; it is metadata that serializers and
        /// designers can consult.
        /// </summary>
        [DefaultValue(ENCompressedMode.None)]
        public ENCompressedMode CompressedMode { get; set; }
        public short ClientVersion { get; set; }
        /// <summary>
        /// Copies Status, LoginResultMessage, UserInfo and the customer credentials, plus the
        /// caller's context, into a LoginResponseEventArgs and sends it as the JSON payload; the
        /// LoginResponse case of DataReceived deserializes that same type. A failure is logged and
        /// null is returned instead of thrown, so callers must check the result.
        /// </summary>
        public Packet GenerateLoginStatusPacket(WebContextHolder context)
        {
            // The monitor is disposed in finally, so every exit ends the measurement, including
            // the logged-failure return.
            PerfMonitor perfMonitor = new PerfMonitor(nameof(GenerateLoginStatusPacket));
            Packet pack = null;
            try
            {

                var lstActionsList = new List<string>();
                // Args[0] holds the action code as text because GetAction reads it from there; the
                // same code also goes into the packet's action field.
                lstActionsList.Add(((short)LoginActions.LoginResponse).ToString());
                var lr = new LoginResponseEventArgs
                {
                    Status = Status,
                    LoginResultMessage = LoginResultMessage,
                    UserInfo = UserInfo,
                    CustomerUserName = CustomerUsername,
                    CustomerPassword = CustomerPassword,
                    Context = context
                };

                pack = new Packet(PacketType.Login, (short)LoginActions.LoginResponse, Json.ToBytesJson(lr), lstActionsList.ToArray(), 0, 1, Guid.NewGuid());
                return pack;
            }
            catch(Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return pack;
            }
            finally
            {
                perfMonitor.Dispose("");
            }
        }

        /// <summary>
        /// Sends the given object as the request payload, and the LoginRequest case of DataReceived
        /// rebuilds it as LoginRequestEventArgs.ConnectionData. Unlike GenerateLoginStatusPacket,
        /// this method logs an error and then rethrows it.
        /// </summary>
        public static Packet GenerateLoginPacket(LoginExtention item)
        {
            PerfMonitor perfMonitor = new PerfMonitor(nameof(GenerateLoginPacket));
            try
            {

                var lstActionsList = new List<string>();
                lstActionsList.Add(((short)LoginActions.LoginRequest).ToString());
                return new Packet(PacketType.Login, (short)LoginActions.LoginRequest, Json.ToBytesJson(item), lstActionsList.ToArray(), 0, 1);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            finally
            {
                perfMonitor.Dispose("");
            }
        }
        /// <summary>
        /// There is no payload, because the receiver builds its args only from the connection id
        /// and the connection.
        /// </summary>
        public static Packet GenerateOnLoginResponseProcessedPacket()
        {
            PerfMonitor perfMonitor = new PerfMonitor(nameof(GenerateOnLoginResponseProcessedPacket));
            try
            {

                var lstActionsList = new List<string>();
                lstActionsList.Add(((short)LoginActions.LoginResponseProcessed).ToString());
                return new Packet(PacketType.Login, (short)LoginActions.LoginResponseProcessed, null, lstActionsList.ToArray(), 0, 1);


            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            finally
            {
                perfMonitor.Dispose("");
            }
        }
        /// <summary>
        /// Both serializers ignore this flag, so a disposed state never travels inside a login
        /// request.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set;}
        /// <summary>
        /// Sets exactly the fields that GenerateLoginStatusPacket copies into the response; every
        /// other property keeps its initializer default.
        /// </summary>
        public LoginExtention(EnLoginResult status, string loginResultMessage, WebUserInformation userInfo, string customerUsername, string customerPassword)
        {
            this.Status = status;
            this.LoginResultMessage = loginResultMessage;
            this.UserInfo = userInfo;
            this.CustomerUsername = customerUsername;
            this.CustomerPassword = customerPassword;
        }
        public LoginExtention()
        {

        }

        /// <summary>
        /// Stores the context on the connection before anything else, so connection must not be
        /// null. A null packet or null Args is ignored. The action comes from Args[0], not from the
        /// packet's action field; each known action raises its event, and any other value does
        /// nothing.
        /// </summary>
        public async Task DataReceived(Packet pack, WebContextHolder context, string ConnectionUniqueId, ConnectionData connection)
        {
            // This marker goes into the error log. If deserializing a response throws, the log
            // reads Line:100; a failure before pack is checked reads Line:0.
            int line = 0;
            PerfMonitor perfMonitor = new PerfMonitor(nameof(DataReceived));
            try
            {
                connection.Context = context;
                line = 1;
                if (pack == null || pack.Args == null)
                {
                    return;
                }
                line = 2;
                var action = GetAction(pack.Args);
                switch (action)
                {
                    case LoginActions.LoginRequest:

                        line = 5;
                        var args = new LoginRequestEventArgs
                        {
                            ConnectionData = Json.FromJson<LoginExtention>(pack.PacketContents, true),
                            ConnectionUniqueId = ConnectionUniqueId,
                            Context = context
                        };
                        await Utilities.RaiseEvent(OnLoginRequest, this, args, connection?.cancellationToken ?? default);
                        break;
                    case LoginActions.LoginResponse:
                        line = 100;
                        var loginResponseEventArg = Json.FromJson<LoginResponseEventArgs>(pack.PacketContents, true);
                        line = 101;
                        // A null result is turned into an exception so that the catch below logs
                        // it with Line:101 and no handler runs.
                        if (loginResponseEventArg == null)
                            throw new Exception("Arg2 is null");
                        line = 102;
                        // Connection, context and id belong to the receiving side, so they are set
                        // after deserialization rather than taken from the payload.
                        loginResponseEventArg.connection = connection;
                        loginResponseEventArg.Context = context;
                        line = 103;
                        loginResponseEventArg.ConnectionUniqueId = ConnectionUniqueId;
                        line = 104;


                        line = 105;
                        await Utilities.RaiseEvent(OnLoginResponse, this, loginResponseEventArg, connection.cancellationToken);
                        line = 106;
                        break;
                    case LoginActions.LoginResponseProcessed:
                        line = 201;
                        var args2 = new LoginResponseProcessedEventArgs
                        {
                            ConnectionUniqueId = ConnectionUniqueId,
                            connection = connection
                        };
                        line = 202;
                        line = 203;
                        await Utilities.RaiseEvent(OnLoginResponseProcessed, this, args2, connection?.cancellationToken ?? default);
                        line = 204;
                        break;
                    default:
                        break;
                }
                line = 15;
                return;

            }
            catch (OperationCanceledException)
            {
                // Cancellation propagates to the caller. Any other exception is logged with the
                // line marker and swallowed, so the method completes normally.
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
                return;
            }
            finally
            {
                perfMonitor.Dispose("");
            }


        }
        /// <summary>
        /// Parses Args[0] as a short and casts it to LoginActions. Null, empty or missing input
        /// gives Unknown. Text such as "abc", or a number outside the short range such as "70000",
        /// makes short.Parse throw, which is logged and also gives Unknown. An in-range number that
        /// is not a declared member is cast as-is and reaches the switch's default.
        /// </summary>
        static LoginActions GetAction(string[] args)
        {
            PerfMonitor perfMonitor = new PerfMonitor(nameof(GetAction));
            try
            {
                if (args == null || args.Length == 0 || string.IsNullOrEmpty(args[0]))
                    return LoginActions.Unknown;
                return (LoginActions)short.Parse(args[0]);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return LoginActions.Unknown;
            }
            finally
            {
                perfMonitor.Dispose("");
            }
        }

        /// <summary>
        /// Repeated calls are harmless. The first call sets IsDisposed and drops all subscribers of
        /// the three events, and later calls return at once. Exceptions are logged, not thrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;
                if (OnLoginRequest != null)
                    OnLoginRequest = null;
                if (OnLoginResponse != null)
                    OnLoginResponse = null;
                if (OnLoginResponseProcessed != null)
                    OnLoginResponseProcessed = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// The runtime creates this single instance when NestedLogin is first accessed.
        /// </summary>
        private class NestedLogin
        {
            internal static readonly LoginExtention instance = new LoginExtention();
        }
    }
}
