/*
 * Describes one account node that travels between client and server as HesabTaf packets. It
 * carries the node's own fields, its hierarchy links (Parent, KolId, MoeinId, TafsilId with
 * matching names, codes and Guids) and an optional list of GardeshTafsili rows. Static generators
 * build the read and save packets for each direction. DataReceived maps an incoming packet's
 * action to one of five events. Name-style getters never return empty text, TafsilLevelGuid falls
 * back to a value chosen from HType, and the GardeshTafsili setter recomputes a running balance on
 * every assignment. After Dispose, the events are cleared and DataReceived refuses further
 * packets.
 */
using Newtonsoft.Json;
using PacketParser.EventArgs;
using PacketParser.Entities.Interfaces;
using PacketParser.DefaultsCoding;
using SharedPerformanceEntites.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebHesabTree : Serializable<WebHesabTree>, IHesabTree, IHasGuid, IReceiver, INpDisposable, IDisposable
    {
        #region Member Variables
        /// <summary>
        /// Backing list is kept out of XML and JSON output. Callers reach it only through
        /// GardeshTafsili and D1, which hand out copies on read and recompute Rem on write.
        /// </summary>
        [XmlIgnore,JsonIgnore]
        private List<WebGardeshTafsili> _GardeshTafsili;

        /// <summary>
        /// Backing fields for Name, KolName and MoeinName. Each getter writes a fixed placeholder
        /// into its field the first time it finds null or empty text.
        /// </summary>
        private string kolName;
        private string name;
        private string moeinName;


        public int Id { get; set; }

        /// <summary>
        /// DefaultValue does not assign anything, and HType has no initializer, so a new instance
        /// holds the enum's zero member until it is set.
        /// </summary>
        [DefaultValue(HesabType.Kol)]
        public HesabType HType { get; set; }

        /// <summary>
        /// A1 reads and writes HType itself, so the two can never disagree.
        /// </summary>
        [DefaultValue(HesabType.Kol)]
        public HesabType A1 { get => HType; set => HType = value; }

        public int HId { get; set; }

        /// <summary>
        /// سطح حسابها را مشخص مي نمايد
        /// </summary>
        [DefaultValue(ENHesabLevel.Hozehenha)]
        public ENHesabLevel Level { get; set; } = ENHesabLevel.Hozehenha;

        public string Code { get; set; } = "";

        public string FullCode { get; set; } = "";

        /// <summary>
        /// Id Of Parent
        /// </summary>
        public int Parent { get; set; }

        public string ParentName { get; set; } = "";

        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        /// <summary>
        /// Name never returns null or empty. Setting null or "" only means the placeholder is
        /// stored and returned on the next read.
        /// </summary>
        public string Name {
            get
            {
                if (string.IsNullOrEmpty(name))
                {
                    name = "نام حساب";
                }
                return name;
            }
            set {
                name = value;
            }
        }

        /// <summary>
        /// B4 forwards to Status, so writing either one changes both.
        /// </summary>
        [DefaultValue(true)]
        public bool B4 { get => Status; set => Status = value; }

        public bool Special { get; set; }

        [DefaultValue(ENMahiat.Bedehkar)]
        public ENMahiat Mahiat { get; set; } = ENMahiat.Bedehkar;

        public string MahiatName { get; set; } = "";

        public bool IsUpdated { get; set; }

        public int KolId { get; set; }

        /// <summary>
        /// Same pattern as Name: an empty KolName is replaced by a fixed placeholder on read and
        /// then kept.
        /// </summary>
        public string KolName {
            get
            {
                if (string.IsNullOrEmpty(kolName))
                {
                    kolName = "حساب کل";
                }
                return kolName;
            }
            set {
                kolName = value;
            }
        }

        public int MoeinId { get; set; }

        /// <summary>
        /// Same pattern as Name: an empty MoeinName is replaced by a fixed placeholder on read and
        /// then kept.
        /// </summary>
        public string MoeinName {
            get
            {
                if (String.IsNullOrEmpty(moeinName))
                {
                    moeinName = "حساب معین";
                }
                return moeinName;
            }
            set {
                moeinName = value;
            }
        }

        public int TafsilId { get; set; }

        public string CodeTafsil { get; set; }

        public string CodeKol { get; set; } = "";

        public string CodeMoein { get; set; } = "";

        public decimal Account { get; set; }

        public short TafsilLevel { get; set; }

        public bool Tedadi { get; set; }

        public DateTime Modified { get; set; }

        public short GroupId { get; set; }

        public int VisitorId { get; set; }

        /// <summary>
        /// Starts as Guid.Empty, so a new node has no identity until one is assigned.
        /// </summary>
        public Guid Guid { get; set; } = Guid.Empty;

        public Guid KolGuid { get; set; }

        public Guid MoeinGuid { get; set; }

        public Guid TafsilGuid { get; set; }
        /// <summary>
        /// Guid.Empty here means "not set explicitly", which makes the getter derive a value from
        /// HType.
        /// </summary>
        private Guid _tafsilLevelGuid = Guid.Empty;
        /// <summary>
        /// An explicitly set non-empty Guid wins. Otherwise the value comes from HType: for
        /// example, HType Bank with nothing set returns ParentDefaults.TafsilLevelGuids.Banks. Any
        /// type not listed in the switch, such as Kol, returns Others. Assigning Guid.Empty
        /// switches back to the derived value.
        /// </summary>
        public Guid TafsilLevelGuid
        {
            get
            {
                if (_tafsilLevelGuid != Guid.Empty)
                {
                    return _tafsilLevelGuid;
                }
                switch (HType)
                {
                    case HesabType.Tafsil:
                        return ParentDefaults.TafsilLevelGuids.PersonsAndCompany;
                    case HesabType.Bank:
                        return ParentDefaults.TafsilLevelGuids.Banks;
                    case HesabType.Sandogh:
                        return ParentDefaults.TafsilLevelGuids.Sandooghs;
                    case HesabType.Bardasht:
                        return ParentDefaults.TafsilLevelGuids.Bardashts;
                    case HesabType.Hazineh:
                        return ParentDefaults.TafsilLevelGuids.Hazineha;
                    default:
                        return ParentDefaults.TafsilLevelGuids.Others;
                }
            }
            set
            {
                _tafsilLevelGuid = value;
            }
        }

        public Guid VisitorGuid { get; set; }

        public Guid ParentGuid { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Each read builds a new list with ToList, so adding or removing entries on the result
        /// leaves the stored list alone. The WebGardeshTafsili items are still the same objects, so
        /// changing their fields does affect the stored rows.
        /// </summary>
        public List<WebGardeshTafsili> GardeshTafsili
        {
            get
            {
                var p = this._GardeshTafsili;
                if (p == null)
                {
                    return null;
                }
                return p.ToList();
            }
            // Sets each item's Rem to the running total of Credit minus Debit in list order, then
            // stores the given list itself rather than a copy. For example, rows (Credit 100,
            // Debit 0) and (Credit 0, Debit 30) get Rem 100 and then 70. Any exception is logged
            // and swallowed. In that case the field keeps its old list, though rows already
            // visited have their Rem changed.
            set
            {
                try
                {
                    decimal ageh = 0;
                    if (value != null)
                    {
                        foreach (var item in value)
                        {
                            ageh += item.Credit - item.Debit;
                            item.Rem = ageh;
                        }
                    }
                    _GardeshTafsili = value;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        /// <summary>
        /// D1 is an alias of GardeshTafsili. Its getter copies the already-copied list, and its
        /// setter goes through GardeshTafsili, so Rem is recomputed there too.
        /// </summary>
        public List<WebGardeshTafsili> D1 { get { var p = this.GardeshTafsili; if (p == null) { return null; } return p.ToList(); } set { GardeshTafsili = value; } }

        public DateTime DateM { get; set; }

        public Guid GroupGuid { get; set; }

        public bool Peygiri { get; set; }

        public bool System { get; set; }
        /// <summary>
        /// DataReceived raises these by packet action, and Dispose sets them all to null.
        /// </summary>
        public event Func<object, HesabTreeReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebHesabTree>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebHesabTree>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebHesabTree>, Task> OnSync;
        #endregion

        #region Packet Generators
        /// <summary>
        /// Builds a single ToServer request packet with a fresh Guid. Args[0] holds the action
        /// number as text and Args[1] holds the read arguments as text. DataReceived's ReadRequest
        /// branch parses Args[1] back with FromJson, so the two sides must stay in the same format.
        /// Errors are logged and rethrown.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            // The monitor is disposed in finally, so it is released on success, on return and on a
            // thrown error.
            var monitor = new PerfMonitor();
            try
            {
                var args = new List<string>()
                {
                    ((int)HesabActions.ReadRequest).ToString()
                };
                args.Add( new HesabTreeReadEventArgs
                {
                    Modified = modified
                }.ToString());

                return new Packet(PacketType.HesabTaf, (int)HesabActions.ReadRequest, null , args.ToArray(), (int)PacketDirection.ToServer, (int)PacketStatus.Request, Guid.NewGuid(), false);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                throw;
            }
            finally
            {
                monitor.Dispose();
            }

        }

        /// <summary>
        /// A null or empty sequence throws NullReferenceException before the try, so that case is
        /// not logged. Failures inside GeneratePackets are logged and turn into a null result
        /// instead of an exception.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebHesabTree> items, Boolean isSync, int partitionId)
        {
            if (items == null || items.Count() <= 0)
            {
                throw new NullReferenceException();
            }
            var monitor = new PerfMonitor();
            try
            {
                return items?.GeneratePackets(PacketType.HesabTaf, (int)HesabActions.ReadResponse, null, isSync, null, partitionId);
            }
            catch (Exception ex)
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
        /// Unlike GenerateReadResponse, the null or empty guard sits inside the try. That
        /// NullReferenceException is therefore logged and then rethrown, and so is any other
        /// failure.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebHesabTree> hesabs,short partition)
        {
            var monitor = new PerfMonitor();
            try
            {
                if (hesabs == null || ( hesabs != null && hesabs.Count() == 0))
                {
                    throw new NullReferenceException();
                }
                return hesabs?.GeneratePackets(PacketType.HesabTaf, (int)HesabActions.SaveRequest, null, false, null, partition);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Same guard and rethrow behavior as GenerateSaveRequest. RequestId is handed to
        /// GeneratePackets, and no partition is passed.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses, Guid RequestId)
        {
            var monitor = new PerfMonitor();
            try
            {
                if (responses == null || ( responses != null && responses.Count() == 0))
                {
                    throw new NullReferenceException();
                }
                return responses?.GeneratePackets(PacketType.HesabTaf,(int)HesabActions.SaveResponse, null, false, RequestId);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        #endregion

        #region Resive Packets

        /// <summary>
        /// Throws ObjectDisposedException once Dispose has run. The action number is cast to
        /// HesabActions, and a value with no case does nothing. OperationCanceledException
        /// propagates to the caller, while any other exception is logged and swallowed, so the
        /// returned task completes normally.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            var monitor = new PerfMonitor();
            try
            {
                switch ((HesabActions)pack.PacketActions)
                {
                    case HesabActions.SaveRequest:
                        {
                            var evnArgs = new ConnectionEventArgs<WebHesabTree>(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(this.OnSaveRequest, this, evnArgs, connection.cancellationToken);
                            break;
                        }
                    case HesabActions.SaveResponse:
                        {
                            var evnArgs = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(this.OnSaveResponse, this, evnArgs, connection.cancellationToken);
                            break;
                        }
                    // Reverses GenerateReadRequest by parsing Args[1] as JSON, then attaches the
                    // connection details before raising OnReadRequest. A packet with fewer than
                    // two args fails here and the error is logged by the outer catch.
                    case HesabActions.ReadRequest:
                        {
                            var readEventArgs = pack.Args[1].FromJson<HesabTreeReadEventArgs>(true);
                            readEventArgs.ConnectionUniqueId = connectionUniqueId;
                            readEventArgs.Connection = connection;
                            await Utilities.RaiseEvent(this.OnReadRequest, this, readEventArgs, connection.cancellationToken);
                            break;
                        }
                    // IsSynced picks OnSync or OnReadResponse, and only one of them is raised.
                    // This inner catch logs every exception, including OperationCanceledException,
                    // so cancellation in this branch does not reach the caller the way it does in
                    // the other branches.
                    case HesabActions.ReadResponse:
                        {
                            var evnArgs = new ConnectionEventArgs<WebHesabTree>(pack, connectionUniqueId, connection);
                            try
                            {
                                if (pack.IsSynced)
                                {
                                    await Utilities.RaiseEvent(this.OnSync, this, evnArgs, connection.cancellationToken);
                                    break;
                                }
                                await Utilities.RaiseEvent(this.OnReadResponse, this, evnArgs, connection.cancellationToken);
                                break;
                            }
                            catch (Exception ex)
                            {
                                WebErrorLog.ErrorLogInstance.StartLog(ex);
                                break;
                            }
                        }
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
            finally
            {
                monitor.Dispose();
            }

        }

        #endregion

        #region Dispose
        /// <summary>
        /// NonSerialized on the backing field and XmlIgnore/JsonIgnore on the property keep the
        /// flag out of serialized output. A deserialized instance therefore starts as not disposed.
        /// </summary>
        [field: NonSerialized]
        [XmlIgnore, JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }
        /// <summary>
        /// Repeat calls return at once because the flag is set first. Setting the events to null
        /// drops every subscriber reference. Clearing D1 passes through the GardeshTafsili setter,
        /// so D1 and GardeshTafsili both empty the same field. Exceptions are logged, not thrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                IsDisposed = true;
                if (this.OnReadRequest != null)
                {
                    this.OnReadRequest = null;
                }
                if (this.OnReadResponse != null)
                {
                    this.OnReadResponse = null;
                }
                if (this.OnSaveRequest != null)
                {
                    this.OnSaveRequest = null;
                }
                if (this.OnSaveResponse != null)
                {
                    this.OnSaveResponse = null;
                }
                if (this.OnSync != null)
                {
                    this.OnSync = null;
                }
                this.D1 = null;
                this.GardeshTafsili = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
    }
}
