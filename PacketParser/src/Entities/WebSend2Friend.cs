/*
 * Turns Send2Friend records into Packets and dispatches incoming Send2Friend packets to
 * subscribers. The static Generate methods each call GeneratePackets for one Send2FriendActions
 * value, with the call timed by a PerfMonitor. Exceptions are sent to WebErrorLog. DataReceived is
 * the receiving side: it switches on the packet's action and awaits the matching event with the
 * connection's cancellation token. ReadResponse packets are split between OnSync and
 * OnReadResponse by their IsSynced flag. One shared instance is exposed through
 * Send2FriendInstance.
 */
using PacketParser.EventArgs;
using PacketParser.Settings.Host;
using PacketParser.Settings.PayOnline;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebSend2Friend : Serializable<WebSend2Friend>, ISend2Friend, IHasGuid, IReceiver
    {
        const int ChunckSizeKB = 100;
        public string Name { get; set; }
        public string Family { get; set; }
        public short Gender { get; set; }
        public string Message { get; set; }
        public int Type { get; set; }
        public int CustomerId { get; set; }
        public string Mob { get; set; }
        public string Email { get; set; }
        public string Ip { get; set; }
        public DateTime DateM { get; set; }
        /// <summary>
        /// Computed from DateM on each read and has no setter, so it is left out of both XML and
        /// JSON output.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public string DateSh => DateM.MiladiToCalture();
        public long SmsId { get; set; }
        public short SmsSt { get; set; }
        public DateTime Modified { get; set; }

        public event Func<object, Send2FriendReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebSend2Friend>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebSend2Friend>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebSend2Friend>, Task> OnSync;

        /// <summary>
        /// Returns one Packet of type Send2Friend with the ReadRequest action and no item payload;
        /// any exception is logged and rethrown.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                return new Packet(PacketType.Send2Friend, (short)Send2FriendActions.ReadRequest);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                throw;
            }
        }

        public static List<Packet> GenerateReadResponse(IEnumerable<WebSend2Friend> items, bool isSync = false)
        {
            // A null or empty sequence throws NullReferenceException before the monitor starts,
            // outside the try, so that case is not logged.
            if (items == null || items.Count() <= 0)
                throw new NullReferenceException();
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                // isSync is handed to GeneratePackets; on receipt, DataReceived sends ReadResponse
                // packets whose IsSynced is set to OnSync rather than OnReadResponse.
                return items?.GeneratePackets(PacketType.Send2Friend, (short)Send2FriendActions.ReadResponse, isSync: isSync);
            }
            catch (Exception e)
            {
                // Unlike the other generators, this one logs the failure and returns null instead
                // of rethrowing.
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        public static List<Packet> GenerateSaveRequest(IEnumerable<WebSend2Friend> friends)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                // A null friends sequence yields null through the null-conditional call rather
                // than an exception.
                return friends?.GeneratePackets(PacketType.Send2Friend, (short)Send2FriendActions.SaveRequest);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                throw;
            }
        }

        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                // Packs SaveResponse results, not WebSend2Friend records, under the SaveResponse
                // action.
                return responses?.GeneratePackets(PacketType.Send2Friend, (short)Send2FriendActions.SaveResponse);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                throw;
            }
        }

        public static List<Packet> GenerateReset(IEnumerable<WebSend2Friend> sends)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                return sends?.GeneratePackets(PacketType.Send2Friend, (short)Send2FriendActions.Reset);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
                throw;
            }
        }
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                // The raw PacketActions value is cast to the enum; values with no case fall to
                // default and are ignored.
                switch ((Send2FriendActions)pack.PacketActions)
                {
                    case Send2FriendActions.SaveRequest:
                        // Each branch checks for subscribers first, so no event-args object is
                        // built when nobody listens.
                        if (OnSaveRequest != null)
                            await OnSaveRequest.RaiseEvent(this, new ConnectionEventArgs<WebSend2Friend>(pack, connectionUniqueId, connection), connection.cancellationToken);
                        break;

                    case Send2FriendActions.SaveResponse:
                        if (OnSaveResponse != null)
                            await OnSaveResponse.RaiseEvent(this, new SaveResponseEventArgs(pack, connectionUniqueId, connection), connection.cancellationToken);
                        break;

                    case Send2FriendActions.ReadRequest:
                        if (OnReadRequest != null)
                            await OnReadRequest.RaiseEvent(this, new Send2FriendReadEventArgs(pack, connectionUniqueId, connection), connection.cancellationToken);
                        break;
                    case Send2FriendActions.ReadResponse:
                        // When neither event has subscribers the packet is dropped before the
                        // shared args object is created.
                        if (OnReadResponse == null && OnSync == null)
                            break;
                        var args = new ConnectionEventArgs<WebSend2Friend>(pack, connectionUniqueId, connection);
                        // Packets marked IsSynced raise only OnSync and all others raise only
                        // OnReadResponse; the same args object serves either path.
                        if (pack.IsSynced)
                        {
                            if (OnSync != null)
                                await OnSync.RaiseEvent(this, args, connection.cancellationToken);
                        }
                        else
                        {
                            if (OnReadResponse != null)
                                await OnReadResponse.RaiseEvent(this, args, connection.cancellationToken);
                        }
                        break;
                    // Reset packets are accepted without raising any event.
                    case Send2FriendActions.Reset:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Exceptions from handlers are logged and swallowed, so the awaiting caller
                // completes normally.
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        /// <summary>
        /// The instance lives in a nested class's static readonly field, so every access returns
        /// the same object.
        /// </summary>
        public static WebSend2Friend Send2FriendInstance => NestedWebSend2Friend.instance;
        class NestedWebSend2Friend
        {
            internal static readonly WebSend2Friend instance = new WebSend2Friend();
        }

        public Guid CustomerGuid { get; set; }
        /// <summary>
        /// Each new object, the shared instance included, gets a fresh Guid when constructed unless
        /// it is set afterwards.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
    }
}
