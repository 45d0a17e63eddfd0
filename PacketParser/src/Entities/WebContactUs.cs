/*
 * Holds a contact-form record and also handles the packets of type PacketType.ContactUs. The
 * static Generate methods build outgoing packets. A read request is a single packet carrying a
 * serialized ContactUsReadEventArgs, and the other kinds are packet lists built by GeneratePackets
 * from records or SaveResponse items. On an instance, DataReceived routes each incoming packet by
 * its action code to the matching event. SetSaveResultAsync and SetDeliveryAsync write the
 * server's replies into the delivery fields. Dispose sets IsDisposed and detaches every event
 * handler, and from then on DataReceived throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;

using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities;
using System.ComponentModel;


namespace PacketParser.Entities
{
	public class WebContactUs : Serializable<WebContactUs>, IContactUs, ISyncFromClient2Server<WebContactUs>
	{
	    private const int ChunckSizeKB = 100;

        #region Properties

        public string Name { get; set; }
		public string Family { get; set; }
		public string Fax { get; set; }
		public string Tel { get; set; }
		public string Mob { get; set; }
		public string Address { get; set; }
		public string Email { get; set; }
		public string Message { get; set; }
		public string Subject { get; set; }

		[JsonIgnore]
        [XmlIgnore]
		public string DateSh => Calendar.MiladiToCalture(DateM);

	    public string CodeMeli { get; set; }
	    public string Zip { get; set; }
	    public DateTime? DateBirth { get; set; }
	    public string Ostan { get; set; }
	    public string Shahrestan { get; set; }
	    public string Shoghl { get; set; }
	    public string Senf { get; set; }
	    public string Tel2 { get; set; }
	    public string Mob2 { get; set; }
	    public string WebSite { get; set; }
	    public string NahveAshnaee { get; set; }
	    public string Tahsilat { get; set; }
	    public string Description { get; set; }
	    public string SabegheKari { get; set; }

	    #endregion

        /// <summary>
        /// Handlers return a Task and are raised through Utilities.RaiseEvent together with the
        /// connection's cancellation token.
        /// </summary>
        public event Func<object, ContactUsReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebContactUs>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebContactUs>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebContactUs>, Task> OnSync;
        /// <summary>
        /// Builds one packet. Args[0] holds the ReadRequest action code as text, and Args[1] holds
        /// the ToString form of a ContactUsReadEventArgs carrying the modified date. The
        /// ReadRequest case in DataReceived parses Args[1] with Json.FromJson, so these two places
        /// must stay in step. Each call gets a new Guid.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (PerfMonitor perfMonitor = new PerfMonitor(nameof(GenerateReadRequest)))
            {
                try
                {

                    List<String> arguments;
                    arguments = new List<string> { ((short) ContactUsActions.ReadRequest).ToString() };
                    var readRequest = new ContactUsReadEventArgs
                    {
                        Modified = modified,

                    };
                    //--------------------
                    arguments.Add(readRequest.ToString());
                    //---------------------
                    return new Packet(PacketType.ContactUs, (short) ContactUsActions.ReadRequest, null, arguments.ToArray(), 0, 1, Guid.NewGuid(), false);
                }
                catch (Exception ex)
                {
                    // Logs the error and then rethrows, so the caller still sees the failure.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Unlike the other generators, an error inside the try is logged and turned into a null
        /// return instead of being thrown. isSync is passed to GeneratePackets, and on receipt
        /// DataReceived sends packets with IsSynced set to OnSync.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebContactUs> contacts, bool isSync = false)
        {
            // This check runs outside the try, so a null or empty sequence reaches the caller as
            // an unlogged NullReferenceException. Count() enumerates the sequence, and the later
            // calls enumerate it again, so a deferred query runs more than once.
            if (contacts == null || contacts.Count() <= 0) throw new NullReferenceException();

            using (PerfMonitor perfMonitor = new PerfMonitor(nameof(GenerateReadResponse)))
            {
                try
                {
                    if (contacts == null || !contacts.Any())
                    {
                        return null;
                    }
                    return contacts?.GeneratePackets(PacketType.ContactUs, (short)ContactUsActions.ReadResponse, null, isSync);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

	    /// <summary>
	    /// Turns each record into packets tagged SaveRequest. The receiver raises OnSaveRequest for
	    /// these.
	    /// </summary>
	    public static List<Packet> GenerateSaveRequest(IEnumerable<WebContactUs> contacts)
	    {
            using (PerfMonitor perfMonitor = new PerfMonitor(nameof(GenerateSaveRequest)))
            {
                try
                {

                    // The throw is inside the try, so an empty or null input is logged and then
                    // rethrown.
                    if (contacts == null || contacts.Count() <= 0) throw new NullReferenceException();

                    return contacts?.GeneratePackets(PacketType.ContactUs, (short) ContactUsActions.SaveRequest);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

	    /// <summary>
	    /// Packs SaveResponse items under the ContactUs type, so the peer's DataReceived turns them
	    /// into SaveResponseEventArgs and raises OnSaveResponse.
	    /// </summary>
	    public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
	    {
            using (PerfMonitor perfMonitor = new PerfMonitor(nameof(GenerateSaveResponse)))
            {
                try
                {

                    if (responses == null || responses.Count() <= 0) throw new NullReferenceException();

                    return responses?.GeneratePackets(PacketType.ContactUs, (short) ContactUsActions.SaveResponse);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

	    /// <summary>
	    /// Produces packets tagged Reset. The Reset case in DataReceived takes no action when such
	    /// a packet arrives.
	    /// </summary>
	    public static List<Packet> GenerateReset(IEnumerable<WebContactUs> contacts)
	    {
            using (PerfMonitor perfMonitor = new PerfMonitor(nameof(GenerateReset)))
            {
                try
                {

                    if (contacts == null || contacts.Count() <= 0) throw new NullReferenceException();
                    return contacts?.GeneratePackets(PacketType.ContactUs, (short)ContactUsActions.Reset);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        

        /// <summary>
        /// Casts PacketActions to ContactUsActions and raises one event for each of four actions.
        /// Any other value, known or unknown, is accepted and dropped.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            // Checked before any work, so a disposed instance never raises its cleared events.
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);

            using (PerfMonitor perfMonitor = new PerfMonitor(nameof(DataReceived)))
            {
                try
                {
                    switch ((ContactUsActions)pack.PacketActions)
                    {
                        case ContactUsActions.SaveRequest:
                        {
                            var a = new ConnectionEventArgs<WebContactUs>(pack, ConnectionUniqueId, connection);

                            await Utilities.RaiseEvent(OnSaveRequest, this, a, connection.cancellationToken);
                            break;
                        }
                        case ContactUsActions.SaveResponse:
                        {
                            var a = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);

                            await Utilities.RaiseEvent(OnSaveResponse, this, a, connection.cancellationToken);
                            break;
                        }
                        case ContactUsActions.ReadRequest:
                        {

                            // Reads Args[1], the slot that GenerateReadRequest fills. The
                            // connection id and connection come from this call, so they are
                            // attached after deserialization.
                            var a = Json.FromJson<ContactUsReadEventArgs>(pack.Args[1], true);
                            a.ConnectionUniqueId = ConnectionUniqueId;
                            a.Connection = connection;
                            
                            await Utilities.RaiseEvent(OnReadRequest, this , a, connection.cancellationToken);
                            break;
                        }
                        case ContactUsActions.ReadResponse:
                        {
                            var b=new ConnectionEventArgs<WebContactUs>(pack, ConnectionUniqueId, connection);
                            // A synced read response raises only OnSync. The return ends the
                            // method in the same way the break does, so OnReadResponse is skipped.
                            if (pack.IsSynced)
                            {
                                await Utilities.RaiseEvent(OnSync, this, b, connection.cancellationToken);
                                return;
                            }

                            await Utilities.RaiseEvent(OnReadResponse, this, b, connection.cancellationToken);

                            break;
                        }
                        case ContactUsActions.Save:
                            break;
                        case ContactUsActions.Get:
                            break;
                        case ContactUsActions.Help:
                            break;
                        case ContactUsActions.Reset:
                            break;
                        default:
                            break;
                    }
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        /// <summary>
        /// Set to the local time at construction. DateSh is derived from this value.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.Now;
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        /// <summary>
        /// Takes the server's answer into this record's delivery fields, as the local cache does
        /// for its rows.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            // A cancelled token returns an error result and leaves every field unchanged.
            if (token.IsCancellationRequested) return Task.FromResult(new ReturnedSaveFuncInfo().AddErrorTokenIsCancelled());
            HostRefrenced = item.HostRefrenced;
            // true maps to Saved and false to SaveFailed. DeliveryDate and DeliveryId are not
            // touched here, only in SetDeliveryAsync.
            ServerStatus = item.SaveResultStatus ? ServerStatusForClient.Saved : ServerStatusForClient.SaveFailed;
            DeliveryMessage = item.Message;
            DeliveryShortMessage = item.Shortmessage;
            return Task.FromResult(new ReturnedSaveFuncInfo());
        }

        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            // A cancelled token returns an error result before any field is written.
            if (token.IsCancellationRequested) return Task.FromResult(new ReturnedSaveFuncInfo().AddErrorTokenIsCancelled());
            // true maps to DeliverySaved and false to DeliveryNotSaved. DeliveryDate is the local
            // time of this call, not a value taken from del.
            ServerStatus = del.DeliveryStatus ? ServerStatusForClient.DeliverySaved : ServerStatusForClient.DeliveryNotSaved;
            DeliveryDate = DateTime.Now;
            DeliveryId = del.DeliveryId;
            DeliveryMessage = del.Message;
            DeliveryShortMessage = del.ShortMessage;
            return Task.FromResult(new ReturnedSaveFuncInfo());
        }

        public bool Ignored { get; set; } = false;
        public TypeContact Type { get; set; } = TypeContact.Mobile;
        public string Ip { get; set; } = "";
        /// <summary>
        /// The attribute matches the initializer, so serializers that honour DefaultValue treat
        /// true as the default value.
        /// </summary>
        [DefaultValue(true)]
        public bool Jensiat { get; set; } = true;
        /// <summary>
        /// Every new instance starts with its own Guid.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; } = DateTime.Now;

        /// <summary>
        /// Kept out of JSON and XML, so a serialized copy does not carry the disposed state.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; } = false;

        /// <summary>
        /// Safe to call more than once, because the flag is set first and a second call returns at
        /// once. Setting the events to null releases their handlers. An exception here is logged
        /// and not thrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                IsDisposed = true;


                if (OnReadRequest != null)
                {
                    OnReadRequest = null;
                }

                if (OnReadResponse != null)
                {
                    OnReadResponse = null;
                }

                if (OnSaveRequest != null)
                {
                    OnSaveRequest = null;
                }

                if (OnSaveResponse != null)
                {
                    OnSaveResponse = null;
                }

                if (OnSync != null)
                {
                    OnSync = null;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
