
/*
 * Turns WebAghsatAshkhas records, their ids and save results into Packet lists through the static
 * Generate methods. DataReceived routes received packets of PacketType.AghsatAshkhas to one event
 * per action. Each Generate method stamps one AghsatAshkhasActions value on its packets, and
 * DataReceived switches on that value to pick the event to raise. After a save, SetSaveResultAsync
 * and SetDeliveryAsync write the server's answer into the record's delivery fields. Dispose marks
 * the object and clears every event, and after that DataReceived throws instead of handling
 * packets.
 */
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;


using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using AghsatAshkhasInt = PacketParser.Entities.WebAghsatAshkhas;

namespace PacketParser.Entities
{
	/// <summary>
	/// One object serves both as a data row carried in packets and as a receiver whose events
	/// DataReceived raises; disposing it ends the receiver role.
	/// </summary>
	[Serializable]
	public class WebAghsatAshkhas : Serializable<AghsatAshkhasInt>, IAghsatAshkhas, IHasGuid, IReceiver, Interfaces.ISyncFromClient2Server<WebAghsatAshkhas>, SharedPerformanceEntites.Entities.Interfaces.INpDisposable, IDisposable
	{
		public WebAghsatAshkhas()
		{
		}

		public Guid        Guid            { get; set; }
        public DateTime    Modified        { get; set; }
		public int         Id2             { get; set; }
		public Guid        TafsilGuid      { get; set; }
		public Guid        MoeinGuid       { get; set; }
		public HesabType   HType           { get; set; }
		public string      Description     { get; set; }
		public DateTime    DateSarResid    { get; set; }
		public DateTime    Date            { get; set; }
		public Guid        UserGuid        { get; set; }
        public Guid        ReceptionGuid   { get; set; }
		public decimal     Price           { get; set; }
        public decimal     ReceptionSum    { get; set; }
        public string      ReceptionDescription { get; set; }
        public bool        Checked          { get; set; }
        public int         ReceptionId2    { get; set; }
        public string      UserName        { get; set; }
	    public string      FullCode        { get; set; }
	    public string      Code            { get; set; }
	    public string      FullName        { get; set; }
		public string      ReceptionSanadNo		{ get; set; }
        public string      ReceptionDateSh  { get; set; }
        public DateTime?   ReceptionDateM   { get; set; }
        public string      DateSh          { get; set; }
        public string      DateSarResidSh  { get; set; }
        public int         TypePardakht    { get; set; }
        public string      Mounth          { get; set; }
        public int         Count           { get; set; }
        public Guid        GuidGroup       { get; set; }
        public decimal     PriceMande      { get; set; }
        public decimal     PriceSum        { get; set; }
        public DateTime    ResetTime { get; set; }

        /// <summary>
        /// DataReceived raises each event for one action, except ReadResponse, which goes to OnSync
        /// or OnReadResponse depending on the packet's IsSynced flag; Dispose sets all six to null.
        /// </summary>
        public event Func<object, AghsatAshkhasReadEventArgs, Task> OnReadRequest;
		public event Func<object, ConnectionEventArgs<WebAghsatAshkhas>, Task> OnReadResponse;
		public event Func<object, ConnectionEventArgs<WebAghsatAshkhas>, Task> OnSaveRequest;
		public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
		public event Func<object, ConnectionEventArgs<WebAghsatAshkhas>, Task> OnSync;
		public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeletedRequest;

		/// <summary>
		/// Packs the ids into DeleteRequest packets for the partition. Null or empty input throws
		/// NullReferenceException, which is logged and rethrown. Count() enumerates the sequence
		/// once before GeneratePackets enumerates it again, so a lazy sequence is evaluated twice.
		/// </summary>
		public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> aghsats, int partitionId)
		{
			// The monitor is disposed in finally, so it closes on success, on a rethrown error and
			// on the empty-input throw alike.
			var monitor = new PerfMonitor();
			try
			{
				if(aghsats == null || aghsats.Count() <= 0) throw new NullReferenceException();

				return aghsats == null ? null : Utilities.GeneratePackets(aghsats, PacketType.AghsatAshkhas, (short) AghsatAshkhasActions.DeleteRequest, null, false, null, partitionId);
			}
			catch(Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				throw;
			}
			finally
			{
				monitor.Dispose("");
			}
		}

		
		/// <summary>
		/// Same flow as the Guid overload, but passes whole records to GeneratePackets with the
		/// DeleteRequest action; the same empty-input rule applies.
		/// </summary>
		public static List<Packet> GenerateDeleteRequest(IEnumerable<WebAghsatAshkhas> aghsats, int partitionId)
		{
			var monitor = new PerfMonitor();
			try
			{
				if(aghsats == null || aghsats.Count() <= 0) throw new NullReferenceException();

				return aghsats == null ? null : Utilities.GeneratePackets(aghsats, PacketType.AghsatAshkhas, (short)AghsatAshkhasActions.DeleteRequest, null, false, null, partitionId);
			}
			catch(Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				throw;
			}
			finally
			{
				monitor.Dispose("");
			}
		}


		/// <summary>
		/// Builds one packet, not a list. Its argument array holds the action number as text at
		/// index 0 and the string form of the read arguments carrying modified at index 1.
		/// DataReceived parses that second entry back from Args[1], so the order of the two entries
		/// must not change.
		/// </summary>
		public static Packet GenerateReadRequest(int requestedUId, DateTime modified)
		{
			var monitor = new PerfMonitor();
			try
			{
				var dataList = new List<string> { ((short) AghsatAshkhasActions.ReadRequest).ToString() };
				dataList.Add(new AghsatAshkhasReadEventArgs {Modified = modified}.ToString());

				// Each read request gets a fresh Guid.NewGuid id.
				return new Packet(PacketType.AghsatAshkhas, (short) AghsatAshkhasActions.ReadRequest, null, dataList.ToArray(), 0, 1, Guid.NewGuid(), false, 0);
			}
			catch(Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				throw;
			}
			finally
			{
				monitor.Dispose("");
			}
		}


		/// <summary>
		/// Unlike the other Generate methods, the empty check sits before the try. Null or empty
		/// items therefore throw without being logged, while a failure inside GeneratePackets is
		/// logged and returns null instead of throwing. isSync is handed to GeneratePackets; on
		/// receipt, a ReadResponse packet whose IsSynced is set goes to OnSync.
		/// </summary>
		public static List<Packet> GenerateReadResponse(IEnumerable<WebAghsatAshkhas> items, int partitionId, bool isSync = false)
		{
			if(items == null || items.Count() <= 0) throw new NullReferenceException();

			var monitor = new PerfMonitor();
			try
			{
				return items == null ? null : Utilities.GeneratePackets(items, PacketType.AghsatAshkhas, (short) AghsatAshkhasActions.ReadResponse, null, isSync, null, partitionId);
			}
			catch(Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				return null;
			}
			finally
			{
				monitor.Dispose("");
			}
		}

		
		/// <summary>
		/// Packs records into SaveRequest packets for the partition, which DataReceived hands to
		/// OnSaveRequest; null or empty input is logged and rethrown.
		/// </summary>
		public static List<Packet> GenerateSaveRequest(IEnumerable<WebAghsatAshkhas> aghsats, int partitionId)
		{
			var monitor = new PerfMonitor();
			try
			{
				if(aghsats == null || aghsats.Count() <= 0) throw new NullReferenceException();

				return aghsats == null ? null : Utilities.GeneratePackets(aghsats, PacketType.AghsatAshkhas, (short) AghsatAshkhasActions.SaveRequest, null, false, null, partitionId);
			}
			catch(Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				throw;
			}
			finally
			{
				monitor.Dispose("");
			}
		}


		/// <summary>
		/// Uses the GeneratePackets overload without a partition id; the receiver wraps these
		/// packets in SaveResponseEventArgs for OnSaveResponse.
		/// </summary>
		public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
		{
			var monitor = new PerfMonitor();
			try
			{
				if(responses == null || responses.Count() <= 0) throw new NullReferenceException();
				return responses == null ? null : Utilities.GeneratePackets(responses, PacketType.AghsatAshkhas, (short) AghsatAshkhasActions.SaveResponse);
			}
			catch(Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				throw;
			}
			finally
			{
				monitor.Dispose("");
			}
		}

		/// <summary>
		/// DataReceived has no Reset case, so a received Reset packet raises no event here. Every
		/// error, including empty input, is logged and yields null rather than an exception.
		/// </summary>
		public static List<Packet> GenerateReset(IEnumerable<WebAghsatAshkhas> aghsats)
		{
			var monitor = new PerfMonitor();
			try
			{
				if(aghsats == null || aghsats.Count() <= 0) throw new NullReferenceException();

				return Utilities.GeneratePackets(aghsats, PacketType.AghsatAshkhas, (short)AghsatAshkhasActions.Reset);
			}
			catch(Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				return null;
			}
			finally
			{
				monitor.Dispose();
			}
		}

		/// <summary>
		/// دریافت اطلاعات مربوط به بسته اقساط اشخاص دریافت شده
		/// </summary>
		/// <param name="pack">بسته ارسالی</param>
		/// <param name="connectionUniqueId">شماره اختصاصی اتصال</param>
		/// <param name="connection">کلاس اتصال</param>
		public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
		{
		    // Checked before the monitor is created, so a disposed receiver throws instead of
		    // silently dropping the packet.
		    if(IsDisposed) throw new ObjectDisposedException(GetType().Name);

		    var monitor = new PerfMonitor();
		    try
		    {
		        // Actions without a case below, such as Reset, fall through the switch and are
		        // ignored.
		        switch((AghsatAshkhasActions) pack.PacketActions)
		        {
		            case AghsatAshkhasActions.SaveRequest:
		            {
		                // Returning early when no handler is attached skips building the event
		                // data; the finally still disposes the monitor.
		                if(OnSaveRequest == null) return;

		                var data = new ConnectionEventArgs<WebAghsatAshkhas>(pack, connectionUniqueId, connection);
		                await Utilities.RaiseEvent(OnSaveRequest, this, data, connection.cancellationToken);
		                break;
		            }
		            case AghsatAshkhasActions.SaveResponse:
		            {
		                if(OnSaveResponse == null) return;

		                var data = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
		                await Utilities.RaiseEvent(OnSaveResponse, this, data, connection.cancellationToken);
		                break;
		            }
		            case AghsatAshkhasActions.ReadRequest:
		            {
		                if(OnReadRequest == null) return;

		                // The handler gets the connection id and connection, and the modified time
		                // that GenerateReadRequest wrote in the packet's read arguments.
		                var data = new AghsatAshkhasReadEventArgs {ConnectionUniqueId = connectionUniqueId, Connection = connection, Modified = Json.FromJson<AghsatAshkhasReadEventArgs>(pack.Args[1]).Modified};
		                await Utilities.RaiseEvent(OnReadRequest, this, data, connection.cancellationToken);
		                break;
		            }
		            case AghsatAshkhasActions.ReadResponse:
		            {
		                // Goes on if either handler is attached; IsSynced then chooses which one
		                // is raised.
		                if(OnReadResponse == null && OnSync == null) return;

		                var data = new ConnectionEventArgs<WebAghsatAshkhas>(pack, connectionUniqueId, connection);
		                // Handler failures here are logged and swallowed, cancellation included.
		                // Unlike the Save and Read request cases, they never reach the outer
		                // rethrow of OperationCanceledException.
		                try
		                {
		                    if(pack.IsSynced)
		                        await Utilities.RaiseEvent(OnSync, this, data, connection.cancellationToken);
		                    else
		                        await Utilities.RaiseEvent(OnReadResponse, this, data, connection.cancellationToken);
		                }
		                catch(Exception ex)
		                {
		                    WebErrorLog.ErrorLogInstance.StartLog(ex);
		                }
		                break;
		            }
		            case AghsatAshkhasActions.DeleteRequest:
		            {
		                if(OnDeletedRequest == null) return;

		                var data = new ConnectionEventArgs<Guid>(pack, connectionUniqueId, connection);
		                try
		                {
		                    await Utilities.RaiseEvent(OnDeletedRequest, this, data, connection.cancellationToken);
		                }
		                catch(Exception ex)
		                {
		                    WebErrorLog.ErrorLogInstance.StartLog(ex);
		                }
		                break;
		            }
		        }
		    }
		    catch(OperationCanceledException)
		    {
		        throw;
		    }
		    catch(Exception ex)
		    {
		        WebErrorLog.ErrorLogInstance.StartLog(ex);
		    }
		    finally
		    {
		        monitor.Dispose("");
		    }
		}


		/// <summary>
		/// SetSaveResultAsync and SetDeliveryAsync below fill these fields from the server's
		/// answers.
		/// </summary>
		public ServerStatusForClient ServerStatus { get; set; }
		public DateTime              DeliveryDate  { get; set; }
		public int                   DeliveryId    { get; set; }
		public string                DeliveryMessage { get; set; }
		public string                DeliveryShortMessage { get; set; }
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
            // Example: SaveResultStatus true gives Saved and false gives SaveFailed. DeliveryDate
            // and DeliveryId keep their previous values.
            ServerStatus = item.SaveResultStatus ? ServerStatusForClient.Saved : ServerStatusForClient.SaveFailed;
            DeliveryMessage = item.Message;
            DeliveryShortMessage = item.Shortmessage;
            return Task.FromResult(new ReturnedSaveFuncInfo());
        }

        /// <summary>
        /// Records the delivery answer; DeliveryDate takes the local clock at the time of the call,
        /// not a time from the packet.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            if (token.IsCancellationRequested) return Task.FromResult(new ReturnedSaveFuncInfo().AddErrorTokenIsCancelled());
            // Example: DeliveryStatus true gives DeliverySaved and false gives DeliveryNotSaved.
            // Either overwrites the Saved or SaveFailed status written by SetSaveResultAsync.
            ServerStatus = del.DeliveryStatus ? ServerStatusForClient.DeliverySaved : ServerStatusForClient.DeliveryNotSaved;
            DeliveryDate = DateTime.Now;
            DeliveryId = del.DeliveryId;
            DeliveryMessage = del.Message;
            DeliveryShortMessage = del.ShortMessage;
            return Task.FromResult(new ReturnedSaveFuncInfo());
        }

        /// <summary>
        /// Kept out of XML and JSON output, so the disposed state is not sent along with the
        /// record.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore, Newtonsoft.Json.JsonIgnore]
	    public virtual bool IsDisposed { get; protected set; }

        public void Dispose()
		{
            try
            {
                // Makes Dispose idempotent; the flag is set before the events are cleared, so a
                // second call returns at once.
                if(IsDisposed) return;

                IsDisposed = true;

                // Clearing each event drops the references to its subscribers.
                if(OnReadRequest != null)
                    OnReadRequest = null;
                
                if(OnReadResponse != null)
                    OnReadResponse = null;

                if(OnSaveRequest != null)
                    OnSaveRequest = null;

                if(OnSaveResponse != null)
                    OnSaveResponse = null;

                if(OnSync != null)
                    OnSync = null;

                if(OnDeletedRequest != null)
                    OnDeletedRequest = null;
            }
            catch(Exception ex)
            {
                // Errors are logged here and never thrown out of Dispose.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
