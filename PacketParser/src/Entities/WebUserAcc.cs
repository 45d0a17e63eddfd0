/*
 * Holds one user account record: its code, name and password, its bank, Sandogh, depot, visitor
 * and customer links, its access flags and its settings. It also moves accounts over the packet
 * layer. The static Generate methods turn accounts or save results into UserAcc packets.
 * DataReceived turns incoming UserAcc packets into OnSaveRequest or OnSaveResponse events. Map
 * copies the data properties of one account into another, and MapList applies Map to a sequence.
 * Dispose detaches the handlers and drops the object references, after which DataReceived refuses
 * further packets.
 */
using Nito.AsyncEx;
using Newtonsoft.Json;
using PacketParser.Access;
using PacketParser.EventArgs;
using PacketParser.Mapping;
using PacketParser.Settings.Accounting.UserSettings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebUserAcc : Serializable<WebUserAcc>, IUserAcc, IHasGuid, IReceiver, SharedPerformanceEntites.Entities.Interfaces.INpDisposable, IDisposable, IItemMapper<WebUserAcc, WebUserAcc>
    {
        #region properties
        public string Code { get; set; }
        /// <summary>
        /// Alias of Code. Like every r, A and B property here, it has no storage of its own, so
        /// reading or writing it goes straight to the named property.
        /// </summary>
        public string r1
        {
            get => Code;
            set => Code = value;
        }
        /// <summary>
        /// use for create Head Office of cashier
        /// </summary>
        public int BankId1 { get; set; }
        public int r2
        {
            get => BankId1;
            set => BankId1 = value;
        }
        /// <summary>
        /// use for create Head Office of cashier
        /// </summary>
        public int BankId2 { get; set; }
        public int r3
        {
            get => BankId2;
            set => BankId2 = value;
        }
        /// <summary>
        /// use for create Head Office of cashier
        /// </summary>
        public int BankId3 { get; set; }
        public int r4
        {
            get => BankId3;
            set => BankId3 = value;
        }
        /// <summary>
        /// use for create Head Office of cashier
        /// </summary>
        public int BankId4 { get; set; }
        public int r5
        {
            get => BankId4;
            set => BankId4 = value;
        }
        const int ChunckSizeKB = 100;
        public short Id { get; set; }
        public short r6
        {
            get => Id;
            set => Id = value;
        }
        public string Name { get; set; }
        public string r7
        {
            get => Name;
            set => Name = value;
        }
        public string Pass { get; set; }
        private string hashedPass;

        /// <summary>
        /// The hash is computed from Pass on the first read when no hash is stored, then cached.
        /// Later changes to Pass do not refresh it unless HashedPass is first set to null or empty.
        /// If Pass is null or empty, the getter returns whatever is stored, possibly null.
        /// </summary>
        public string HashedPass
        {
            get
            {
                if (string.IsNullOrEmpty(this.hashedPass) && !string.IsNullOrEmpty(this.Pass))
                {
                    this.hashedPass = PacketParser.Utilities.CalcHashBase64(this.Pass);
                }
                return this.hashedPass;
            }
            // A value set here takes the place of the computed one and is returned as is.
            set
            {
                hashedPass = value;
            }
        }
        public string r8
        {
            get => Pass;
            set => Pass = value;
        }
        public string Description { get; set; }
        public string r9
        {
            get => Description;
            set => Description = value;
        }
        /// <summary>
        /// DefaultValue(true) matches the initializer on Status. XmlSerializer omits the value when
        /// it equals true, and the initializer makes a missing element read back as true.
        /// </summary>
        [DefaultValue(true)]
        public bool r10
        {
            get => Status;
            set => Status = value;
        }
        public DateTime r11
        {
            get => Modified;
            set => Modified = value;
        }
        public Guid Guid { get; set; }
        public Guid r12
        {
            get => Guid;
            set => Guid = value;
        }
        public int CusId { get; set; }
        public int r13
        {
            get => CusId;
            set => CusId = value;
        }
        public int VisitorId { get; set; }
        public int r14
        {
            get => VisitorId;
            set => VisitorId = value;
        }
        public bool AllVisitorAccess { get; set; }
        public bool r15
        {
            get => AllVisitorAccess;
            set => AllVisitorAccess = value;
        }
        public bool AllBanksAccess { get; set; }
        public bool r16
        {
            get => AllBanksAccess;
            set => AllBanksAccess = value;
        }
        public bool AllSandoghsAccess { get; set; }
        public bool r17
        {
            get => AllSandoghsAccess;
            set => AllSandoghsAccess = value;
        }
        public bool AllDepotsAccess { get; set; }
        public bool r18
        {
            get => AllDepotsAccess;
            set => AllDepotsAccess = value;
        }
        public short DepotId { get; set; }
        public short r19
        {
            get => DepotId;
            set => DepotId = value;
        }
        public int SandoghId { get; set; }
        public int r20
        {
            get => SandoghId;
            set => SandoghId = value;
        }
        /// <summary>
        /// Null until assigned; Map copies the reference, so source and destination share one
        /// AccessLevel.
        /// </summary>
        public AccessLevel UserAccess { get; set; } = null;
        public AccessLevel r21
        {
            get => UserAccess;
            set => UserAccess = value;
        }
        /// <summary>
        /// XmlIgnore leaves this out of XML output, yet Map still copies it as a shared list
        /// reference.
        /// </summary>
        [XmlIgnore]
        public List<Tuple<DateTime, DateTime>> UserTime { get; set; } = null;
        public Guid SandoghGuid { get; set; }
        public Guid A1
        {
            get => SandoghGuid;
            set => SandoghGuid = value;
        }
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public Guid CusGuid { get; set; }
        public Guid A2
        {
            get => CusGuid;
            set => CusGuid = value;
        }
        public Guid DepotGuid { get; set; }
        public Guid A3
        {
            get => DepotGuid;
            set => DepotGuid = value;
        }
        public Guid VisitorGuid { get; set; }
        public Guid A4
        {
            get => VisitorGuid;
            set => VisitorGuid = value;
        }
        public Guid BankGuid1 { get; set; }
        public Guid A5
        {
            get => BankGuid1;
            set => BankGuid1 = value;
        }
        public Guid BankGuid2 { get; set; }
        public Guid A6
        {
            get => BankGuid2;
            set => BankGuid2 = value;
        }
        public Guid BankGuid3 { get; set; }
        public Guid A7
        {
            get => BankGuid3;
            set => BankGuid3 = value;
        }
        public Guid BankGuid4 { get; set; }
        public Guid A8
        {
            get => BankGuid4;
            set => BankGuid4 = value;
        }
        public UserSettings Settings { get; set; }
        public UserSettings A9
        {
            get => Settings;
            set => Settings = value;
        }
        private List<WebCashier> listCashier;
        /// <summary>
        /// The getter hands out a new list from ToList, so adding or removing items on it leaves
        /// the stored list alone. The WebCashier items themselves are shared, and null stays null.
        /// The setter keeps the caller's list as is.
        /// </summary>
        public List<WebCashier> CashierList
        {
            get => listCashier?.ToList();
            set => listCashier = value;
        }
        public List<WebCashier> B1
        {
            get => listCashier?.ToList();
            set => listCashier = value;
        }
        /// <summary>
        /// Set at construction; Map overwrites it with the source's value.
        /// </summary>
        public DateTime Modified { get; set; } = System.DateTime.Now;
        public Guid DefaultCusGroup { get; set; }
        /// <summary>
        /// Kept out of XML and JSON; only Dispose and Map change it.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public bool IsDisposed { get; private set; }
        #endregion
        #region Events
        /// <summary>
        /// Raised by DataReceived for SaveRequest packets; the handler is awaited and gets the
        /// packet with its connection id and connection.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebUserAcc>, Task> OnSaveRequest;
        /// <summary>
        /// Raised by DataReceived for SaveResponse packets.
        /// </summary>
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        #endregion
        #region static methods
        /// <summary>
        /// Returns null for a null input; otherwise GeneratePackets builds UserAcc packets tagged
        /// with the SaveRequest action. Any failure is logged and rethrown to the caller.
        /// </summary>
        public static System.Collections.Generic.List<Packet> GenerateSaveRequest(IEnumerable<WebUserAcc> userAccs)
        {
            using (new PerfMonitor())
            {
                try
                {
                    return userAccs == null ? null : userAccs.GeneratePackets<WebUserAcc>(PacketType.UserAcc, (short)UserAccActions.SaveRequest);
                }
                catch (Exception exception)
                {
                    exception.StartLog();
                    throw;
                }
            }
        }

        /// <summary>
        /// Counterpart of GenerateSaveRequest for save results, tagged with the SaveResponse
        /// action, which DataReceived routes to OnSaveResponse.
        /// </summary>
        public static System.Collections.Generic.List<Packet> GenerateSaveResponse(IEnumerable<EventArgs.SaveResponse> responses)
        {
            using (new PerfMonitor())
            {
                try
                {
                    return responses == null ? null : responses.GeneratePackets<EventArgs.SaveResponse>(PacketType.UserAcc,
                        (short)UserAccActions.SaveResponse);
                }
                catch (Exception exception)
                {
                    exception.StartLog();
                    throw;
                }
            }
        }
        #endregion
        /// <summary>
        /// Dispatches an incoming packet by its action code; a disposed instance throws
        /// ObjectDisposedException before anything else.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            using (new PerfMonitor())
            {
                try
                {
                    // PacketActions is read as UserAccActions; any value other than SaveRequest
                    // and SaveResponse matches no case and the packet is ignored.
                    switch ((UserAccActions)pack.PacketActions)
                    {
                        case UserAccActions.SaveRequest:
                            ConnectionEventArgs<WebUserAcc> t = new ConnectionEventArgs<WebUserAcc>(pack, ConnectionUniqueId, connection);
                            // With no subscriber the request is dropped without error.
                            if (OnSaveRequest != null)
                            {
                                // The connection's cancellation token is handed to RaiseEvent
                                // together with the handlers.
                                await Utilities.RaiseEvent(OnSaveRequest, this, t, connection.cancellationToken);
                            }
                            break;
                        case UserAccActions.SaveResponse:
                            SaveResponseEventArgs f = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, f, connection.cancellationToken);
                            break;

                    }
                }
                catch (OperationCanceledException) { throw; }
                catch (Exception exception)
                {
                    // Cancellation is rethrown by the catch above so callers see it; any other
                    // failure is only logged, and the returned task completes normally.
                    exception.StartLog();
                }
            }
        }
        /// <summary>
        /// Can be called more than once: the flag is set first, so a later call returns at once
        /// even if an earlier one failed partway.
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
                // Clearing the events drops every handler, so later DataReceived calls would have
                // nothing to raise.
                if (OnSaveRequest != null)
                {
                    OnSaveRequest = null;
                }
                if (OnSaveResponse != null)
                {
                    OnSaveResponse = null;
                }
                // Settings and A9 share one value, as do B1 and CashierList, so these lines leave
                // the settings, cashier list and access level null.
                this.Settings = null;
                this.A9 = null;
                this.B1 = null;
                this.UserAccess = null;
            }
            catch (Exception exception)
            {
                // Errors during disposal are logged, not thrown.
                exception.StartLog();
            }
        }

        /// <summary>
        /// Copies every data property of source into destination, creating a new account when
        /// destination is null, and returns it. A null source returns null whatever destination was
        /// given. Events are not copied.
        /// </summary>
        public WebUserAcc Map(WebUserAcc source, WebUserAcc destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new WebUserAcc();
                destination.Id = source.Id;
                destination.Code = source.Code;
                destination.BankId1 = source.BankId1;
                destination.BankId2 = source.BankId2;
                destination.BankId3 = source.BankId3;
                destination.BankId4 = source.BankId4;
                destination.Name = source.Name;
                destination.Pass = source.Pass;
                // Reading source.HashedPass can compute and cache the hash on the source if it had
                // none.
                destination.HashedPass = source.HashedPass;
                destination.CusId = source.CusId;
                destination.VisitorId = source.VisitorId;
                destination.AllVisitorAccess = source.AllVisitorAccess;
                destination.AllBanksAccess = source.AllBanksAccess;
                destination.AllSandoghsAccess = source.AllSandoghsAccess;
                destination.AllDepotsAccess = source.AllDepotsAccess;
                destination.DepotId = source.DepotId;
                destination.Description = source.Description;
                destination.SandoghId = source.SandoghId;
                // UserAccess, UserTime and Settings are copied as references, so both accounts
                // share those objects.
                destination.UserAccess = source.UserAccess;
                destination.UserTime = source.UserTime;
                destination.SandoghGuid = source.SandoghGuid;
                destination.Status = source.Status;
                destination.CusGuid = source.CusGuid;
                destination.DepotGuid = source.DepotGuid;
                destination.VisitorGuid = source.VisitorGuid;
                destination.BankGuid1 = source.BankGuid1;
                destination.BankGuid2 = source.BankGuid2;
                destination.BankGuid3 = source.BankGuid3;
                destination.BankGuid4 = source.BankGuid4;
                destination.Settings = source.Settings;
                // The source getter yields a fresh list, so the destination gets its own list
                // holding the same WebCashier items.
                destination.CashierList = source.CashierList;
                destination.DefaultCusGroup = source.DefaultCusGroup;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                // A disposed source yields a destination whose DataReceived also throws.
                destination.IsDisposed = source.IsDisposed;
            }
            catch (Exception exception)
            {
                // On failure the error is logged and the partly filled destination is still
                // returned.
                exception.StartLog();
            }
            return destination;
        }

        /// <summary>
        /// Applies Map to each element through MapperUtilities, passing this instance as the
        /// mapper.
        /// </summary>
        public List<WebUserAcc> MapList(IEnumerable<WebUserAcc> source, List<WebUserAcc> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
