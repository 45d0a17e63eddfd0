/*
 * Holds one product group record and moves groups between peers as packets. Static Generate
 * methods turn groups, guids or save responses into Packet lists of PacketType.ProductGroup tagged
 * with a PrdGroupActions code. On the receiving side, DataReceived casts the packet's action back
 * to that enum and raises the matching event, awaiting its handlers through Utilities.RaiseEvent
 * with the connection's cancellation token. Dispose sets IsDisposed and clears handlers;
 * DataReceived throws once IsDisposed is set. Every method runs inside a PerfMonitor scope and
 * logs failures through WebErrorLog.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using PacketParser.Settings;
using PacketParser.Settings.Accounting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using SharedPerformanceEntites.Entities.Interfaces;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebPrdGroup : Serializable<WebPrdGroup>, IPrdGroup, IReceiver, INpDisposable
    {
        
        /// <summary>
        /// Handlers return Task so RaiseEvent can await them; each matches one action case in
        /// DataReceived.
        /// </summary>
        public event Func<object, PrdGroupReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebPrdGroup>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebPrdGroup>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebPrdGroup>, Task> OnSync;
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeleteRequest;

        private const int ChunckSizeKB = 100;
        /// <summary>
        /// Id has no short alias, unlike the other data properties.
        /// </summary>
        public short Id { get; set; }
        public short ParentId { get; set; }
        public  short A1 { get { return ParentId; } set { ParentId = value; } }
        public string Name { get; set; }
        public string A2 { get { return Name; } set { Name = value; } }
        public string Description { get; set; }
        public string A3 { get { return Description; } set { Description = value; } }
        public int Level { get; set; }
        /// <summary>
        /// Status and its alias A4 both carry DefaultValue(true), and the initializer makes a new
        /// group start with Status true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        [DefaultValue(true)]
        public bool A4 { get { return Status; } set { Status = value; } }
        /// <summary>
        /// Parses TechInfoData anew on every read without caching; a parse failure is logged and
        /// yields null, so callers must handle null. Only the raw text reaches JSON, through
        /// TechInfoData or A5.
        /// </summary>
        [JsonIgnore]
        public PrdGroupTechnicalInformations TechInfo
        {
            get
            {
                using (var monitor = new PerfMonitor())
                {
                    try
                    {
                        var result = PrdGroupTechnicalInformations.FromString(TechInfoData);

                        return result;
                    }
                    catch (Exception e)
                    {
                        PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
                        return null;
                    }
                }
            }
        }
        public string TechInfoData { get; set; }
        public string A5 { get { return TechInfoData; } set { TechInfoData = value; } }
        public Guid Guid { get; set; }
        public Guid A6 { get { return Guid; } set { Guid = value; } }
        public string Pic { get; set; }

        public string A7 { get { return Pic; } set { Pic = value; } }
        public string HtmlQuick { get; set; }

        public string A8 { get { return HtmlQuick; } set { HtmlQuick = value; } }
        public string HtmlFull { get; set; }

        public string A9 { get { return HtmlFull; } set { HtmlFull = value; } }
        public long Code { get; set; }

        public long C1 { get { return Code; } set { Code = value; } }
        public long FullCode { get; set; }

        public long C2 { get { return FullCode; } set { FullCode = value; } }
        public bool Special { get; set; }

        public bool B3 { get { return Special; } set { Special = value; } }
        public DateTime Modified { get; set; }

        public DateTime B4 { get { return Modified; } set { Modified = value; } }
        public Guid ParentGuid { get; set; }

        public Guid B5 { get { return ParentGuid; } set { ParentGuid = value; } }
        public DateTime ResetTime { get; set; }

        public DateTime B6 { get { return ResetTime; } set { ResetTime = value; } }




        /// <summary>
        /// Builds a single packet whose Args[0] is the ReadRequest code as text and Args[1] the
        /// text of a PrdGroupReadEventArgs holding modified. DataReceived reads Args[1] back with
        /// Json.FromJson, so the order of these two entries must hold. Any exception is logged and
        /// null is returned.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
           
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var args = new List<string> {((short) PrdGroupActions.ReadRequest).ToString()};

                    args.Add(new PrdGroupReadEventArgs { Modified = modified }.ToString());
                    return new Packet(PacketType.ProductGroup, (short)EventType.PrdGroup, null, args.ToArray());
                }
                catch (Exception e)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }
        public static List<Packet> GenerateReadResponse(IEnumerable<IPrdGroup> items, bool isSync = false)
        {
            // This check sits outside the try, so null or empty input throws
            // NullReferenceException to the caller instead of being logged; the same check inside
            // the try never fires. Count() walks the sequence, and a lazy sequence is then
            // enumerated more than once.
            if (items == null || items.Count() <= 0)
                throw new NullReferenceException();
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    if (items == null || (items != null && items.Count() == 0))
                        throw new NullReferenceException();
                    // isSync is passed on to GeneratePackets; on receipt, a ReadResponse packet
                    // with IsSynced set raises OnSync rather than OnReadResponse. Failures inside
                    // the try are logged and return null.
                    return Utilities.GeneratePackets(items, PacketType.ProductGroup, (short)PrdGroupActions.ReadResponse, null, isSync, default(Guid?), 0);
                }
                catch (Exception e)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }
        /// <summary>
        /// Deletes by guid. Unlike the read builders, failures are logged and then rethrown, so an
        /// empty list reaches the caller as NullReferenceException. The receiver raises
        /// OnDeleteRequest with ConnectionEventArgs&lt;Guid&gt;.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> groups)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    if (groups == null || (groups != null && groups.Count() == 0))
                        throw new NullReferenceException();
                    return Utilities.GeneratePackets(groups, PacketType.ProductGroup, (short)PrdGroupActions.DeleteRequest, null, false, default(Guid?), 0);
                }
                catch (Exception e)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
                    throw;
                }
            }
        }
        /// <summary>
        /// Same DeleteRequest code as the guid overload, with whole groups as the payload; the
        /// receiver still wraps DeleteRequest packets in ConnectionEventArgs&lt;Guid&gt;.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<WebPrdGroup> groups)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    if (groups == null || (groups != null && groups.Count() == 0))
                        throw new NullReferenceException();
                    return Utilities.GeneratePackets(groups, PacketType.ProductGroup, (short)PrdGroupActions.DeleteRequest, null, false, default(Guid?), 0);
                }
                catch (Exception e)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// partitionId is the only caller-chosen partition passed to GeneratePackets; the other
        /// builders always pass 0. Empty input and other failures are logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebPrdGroup> groups,int partitionId=0)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    if (groups == null || (groups != null && groups.Count() == 0))
                        throw new NullReferenceException();

                    return Utilities.GeneratePackets(groups, PacketType.ProductGroup, (short)PrdGroupActions.SaveRequest, null, false, default(Guid?), partitionId);}
                catch (Exception e)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds SaveResponse packets, which the receiver wraps in SaveResponseEventArgs and hands
        /// to OnSaveResponse. Errors are logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<PacketParser.EventArgs.SaveResponse> responses)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    if (responses == null || (responses != null && responses.Count() == 0))
                        throw new NullReferenceException();
                    return Utilities.GeneratePackets(responses, PacketType.ProductGroup, (short)PrdGroupActions.SaveResponse, null, false, default(Guid?), 0);
                }
                catch (Exception e)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Empty input and other failures are logged and return null rather than throwing.
        /// DataReceived has no Reset case, so a Reset packet arriving there raises no event.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebPrdGroup> groups)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    if (groups == null || (groups != null && groups.Count() == 0))
                        throw new NullReferenceException();
                    return Utilities.GeneratePackets(groups, PacketType.ProductGroup, (short)PrdGroupActions.Reset, null, false, default(Guid?), 0);
                }
                catch (Exception e)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }
        /// <summary>
        /// Handler failures, cancellation included, are logged by the catch in each case and the
        /// method returns normally. The outer catches cover work before the event is raised, such
        /// as building event arguments. An outer OperationCanceledException is rethrown, and any
        /// other outer exception is logged with the recorded line value.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, PacketParser.Entities.ConnectionData connection)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (var monitor = new PerfMonitor())
            {
                // Marks how far dispatch got (1, then 10 to 40 per case) so the outer log entry
                // reads, for example, "Line:30" when the ReadRequest arguments fail to parse.
                // ReadResponse and DeleteRequest both record 40.
                var line = 0;
                try
                {
                    line = 1;
                    // Action codes outside the handled cases match nothing and the method returns
                    // without raising an event.
                    switch ((PrdGroupActions)pack.PacketActions)
                    {
                        case PrdGroupActions.SaveRequest:
                            line = 10;
                            var reqSave = new ConnectionEventArgs<WebPrdGroup>(pack, connectionUniqueId, connection);
                            try
                            {

                                // Awaits the OnSaveRequest handlers with the connection's
                                // cancellation token and the value 60 passed to RaiseEvent; the
                                // other cases call RaiseEvent the same way.
                                await Utilities.RaiseEvent(OnSaveRequest, this, reqSave, connection.cancellationToken, 60);

                                return;
                            }
                            catch (Exception e)
                            {
                                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e); return;
                            }
                        case PrdGroupActions.SaveResponse:
                            line = 20;
                            var resSave = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            try
                            {
                                await Utilities.RaiseEvent(OnSaveResponse, this, resSave, connection.cancellationToken, 60);
                                return;
                            }
                            catch (Exception e)
                            {
                                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e); return;
                            }
                        case PrdGroupActions.ReadRequest:
                            line = 30;
                            // The handler gets the connection and the modified time that
                            // GenerateReadRequest wrote in the packet's read arguments.
                            var reqRead = new PrdGroupReadEventArgs { ConnectionUniqueId = connectionUniqueId, Connection = connection, Modified = Json.FromJson<PrdGroupReadEventArgs>(pack.Args[1]).Modified };
                            try
                            {
                                await Utilities.RaiseEvent(OnReadRequest, this, reqRead, connection.cancellationToken, 60);
                                return;
                            }
                            catch (Exception e)
                            {
                                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e); return;
                            }
                        case PrdGroupActions.ReadResponse:
                            line = 40;
                            var resRead = new ConnectionEventArgs<WebPrdGroup>(pack, connectionUniqueId, connection);
                            try
                            {
                                // The packet's IsSynced flag decides which event receives the same
                                // arguments: OnSync when it is set, otherwise OnReadResponse.
                                if (pack.IsSynced)
                                    await Utilities.RaiseEvent(OnSync, this, resRead, connection.cancellationToken, 60);
                                else
                                    await Utilities.RaiseEvent(OnReadResponse, this, resRead, connection.cancellationToken, 60);
                                return;
                            }
                            catch (Exception e)
                            {
                                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e); return;
                            }

                        case PrdGroupActions.DeleteRequest:
                            line = 40;
                            var resDelete = new ConnectionEventArgs<Guid>(pack, connectionUniqueId, connection);
                            try
                            {
                                await Utilities.RaiseEvent(OnDeleteRequest, this, resDelete, connection.cancellationToken, 60);
                                return;
                            }
                            catch (Exception e)
                            {
                                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e); return;
                            }

                    }
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e, string.Format("Line:{0}", line)); return;
                }
            }

        }
        /// <summary>
        /// Ignored by both XML and JSON serializers, so disposal state never travels with the data.
        /// The setter is protected, so only this class or a subclass can change the flag.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed
        {
            get;
            protected set;
        }
        public void Dispose()
        {
            try
            {
                // Repeated calls return here, so Dispose runs its clearing once. IsDisposed is set
                // before the handlers are cleared, so later DataReceived calls throw
                // ObjectDisposedException.
                if (IsDisposed) return;
                IsDisposed = true;
                if (OnReadRequest != null)
                    OnReadRequest = null;
                if (OnReadResponse != null)
                    OnReadResponse = null;
                if (OnSaveRequest != null)
                    OnSaveRequest = null;
                if (OnSaveResponse != null)
                    OnSaveResponse = null;
                if (OnSync != null)
                    OnSync = null;
            }
            catch (Exception e)
            {
                // Any failure while clearing is logged rather than thrown, so Dispose does not
                // raise exceptions to its caller.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
    }
}
