/*
 * Models a customer record that moves between client and server as JSON and packets, and carries
 * the customer part of the packet protocol. Static Generate methods build packets whose string
 * arguments hold the action code first and a JSON event-args object second. DataReceived reads
 * that action from a received packet, rebuilds the args from the second string and raises the
 * matching event, so sender and receiver must keep that two-slot layout. Other methods call HTTP
 * endpoints directly for temporary save, commit, password recovery and lookups, log any failure
 * and return a fallback value. Map copies the record's fields into another instance, and Numbers
 * folds the fifteen phone strings into and out of a list.
 */
namespace PacketParser.Entities {
    using PacketParser.BusinessLayer;
    using PacketParser.DepartmentApiModel;
    using PacketParser.Entities.Interfaces;
    using PacketParser.EventArgs;
    using PacketParser.Mapping;
    using Newtonsoft.Json;
    using SharedPerformanceEntites.Entities.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;
    using System.Xml.Serialization;
    using PacketParser.SiteManagementApiModel;
    using static PacketParser.Entities.WebErrorLog;

    /// <summary>
    /// The class fills two roles. DataReceived lets it act as the receiver for customer packets,
    /// raising its events. Map and MapList let it act as the mapper that copies one instance into
    /// another.
    /// </summary>
    [Serializable]
    public class WebCus : Serializable<WebCus>, ICus, ICusCompact, IHasGuid, IReceiver,
        ISyncFromClient2Server<WebCus>, INpDisposable, IDisposable, IItemMapper<WebCus, WebCus> {
        /// <summary>
        /// Most string properties start as "" rather than null. Tell1 below has no initializer, so
        /// it starts as null.
        /// </summary>
        public string Name { get; set; } = "";
        public string Family { get; set; } = "";
        public string Tel1 { get; set; } = "";
        public string Tel2 { get; set; } = "";
        public string Fax { get; set; } = "";
        public int VisitorId { get; set; }
        public string Mob1 { get; set; } = "";
        public string Mob2 { get; set; } = "";
        public string Address1 { get; set; } = "";
        public string Address2 { get; set; } = "";
        public string Description { get; set; } = "";
        public string Zip { get; set; } = "";
        public decimal AccountFirst { get; set; }
        public decimal Account { get; set; }
        /// <summary>
        /// Tell1 is a separate property with no alias. It is not the same as Tel1, and only Tel1
        /// feeds T1 and Numbers.
        /// </summary>
        public string Tell1 { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// I, and every other short-named property in this class, is a pass-through to the
        /// long-named property beside it. Both names read and write one value, and setting either
        /// one changes what the other returns.
        /// </summary>
        public int I { get => Id; set => Id = value; }
        public int IdPath { get; set; }
        public int Idp { get => IdPath; set => IdPath = value; }
        public string N { get => Name; set => Name = value; }
        public string F { get => Family; set => Family = value; }
        public Guid SupervisorGuid { get; set; }
        public string T1 { get => Tel1; set => Tel1 = value; }
        public string T2 { get => Tel2; set => Tel2 = value; }
        public string Fx { get => Fax; set => Fax = value; }
        public int VId { get => VisitorId; set => VisitorId = value; }
        public string M1 { get => Mob1; set => Mob1 = value; }
        public string M2 { get => Mob2; set => Mob2 = value; }
        public string A1 { get => Address1; set => Address1 = value; }
        public string A2 { get => Address2; set => Address2 = value; }
        public string D { get => Description; set => Description = value; }
        public string Z { get => Zip; set => Zip = value; }
        public decimal Af { get => AccountFirst; set => AccountFirst = value; }
        public decimal Ac { get => Account; set => Account = value; }
        /// <summary>
        /// Numbers is left out of JSON. The phone strings it is built from are serialized, and the
        /// list is rebuilt from them on every read.
        /// </summary>
        [JsonIgnore]
        public List<WebTafsilNumbers> Numbers {
            // Builds a new list on each call. Slots are visited in a fixed order: Tel1, Tel2,
            // Mob1, Mob2, Fax, then RT1 to RT10. Any slot whose parsed value is 99 or less is
            // skipped, and each entry is stamped with this record's Guid. Example: Tel1 "5551234"
            // and Tel2 "12" give one entry, for Tel1 only.
            get {
                List<WebTafsilNumbers> res = new List<WebTafsilNumbers>();
                if (Tel1.ParseToLong() > 99) {
                    res.Add(new WebTafsilNumbers {
                        TafsilGuid = Guid,
                        OriginalNumber = Tel1.ParseToLong(),
                        Title = "تلفن1"
                    });
                }
                if (Tel2.ParseToLong() > 99) {
                    res.Add(new WebTafsilNumbers {
                        TafsilGuid = Guid,
                        OriginalNumber = Tel2.ParseToLong(),
                        Title = "تلفن2"
                    });
                }
                if (Mob1.ParseToLong() > 99) {
                    res.Add(new WebTafsilNumbers {
                        TafsilGuid = Guid,
                        OriginalNumber = Mob1.ParseToLong(),
                        Title = "همراه1"
                    });
                }
                if (Mob2.ParseToLong() > 99) {
                    res.Add(new WebTafsilNumbers {
                        TafsilGuid = Guid,
                        OriginalNumber = Mob2.ParseToLong(),
                        Title = "همراه2"
                    });
                }
                if (Fax.ParseToLong() > 99) {
                    res.Add(new WebTafsilNumbers {
                        TafsilGuid = Guid,
                        OriginalNumber = Fax.ParseToLong(),
                        Title = "فکس"
                    });
                }
                if (RT1.ParseToLong() > 99) {
                    res.Add(new WebTafsilNumbers {
                        TafsilGuid = Guid,
                        OriginalNumber = RT1.ParseToLong(),
                        Title = "تلفن1"
                    });
                }
                if (RT2.ParseToLong() > 99) {
                    res.Add(new WebTafsilNumbers {
                        TafsilGuid = Guid,
                        OriginalNumber = RT2.ParseToLong(),
                        Title = "تلفن2"
                    });
                }
                if (RT3.ParseToLong() > 99) {
                    res.Add(new WebTafsilNumbers {
                        TafsilGuid = Guid,
                        OriginalNumber = RT3.ParseToLong(),
                        Title = "تلفن3"
                    });
                }
                if (RT4.ParseToLong() > 99) {
                    res.Add(new WebTafsilNumbers {
                        TafsilGuid = Guid,
                        OriginalNumber = RT4.ParseToLong(),
                        Title = "تلفن4"
                    });
                }
                if (RT5.ParseToLong() > 99) {
                    res.Add(new WebTafsilNumbers {
                        TafsilGuid = Guid,
                        OriginalNumber = RT5.ParseToLong(),
                        Title = "تلفن5"
                    });
                }
                if (RT6.ParseToLong() > 99) {
                    res.Add(new WebTafsilNumbers {
                        TafsilGuid = Guid,
                        OriginalNumber = RT6.ParseToLong(),
                        Title = "تلفن6"
                    });
                }
                if (RT7.ParseToLong() > 99) {
                    res.Add(new WebTafsilNumbers {
                        TafsilGuid = Guid,
                        OriginalNumber = RT7.ParseToLong(),
                        Title = "تلفن7"
                    });
                }
                if (RT8.ParseToLong() > 99) {
                    res.Add(new WebTafsilNumbers {
                        TafsilGuid = Guid,
                        OriginalNumber = RT8.ParseToLong(),
                        Title = "تلفن8"
                    });
                }
                if (RT9.ParseToLong() > 99) {
                    res.Add(new WebTafsilNumbers {
                        TafsilGuid = Guid,
                        OriginalNumber = RT9.ParseToLong(),
                        Title = "تلفن9"
                    });
                }
                if (RT10.ParseToLong() > 99) {
                    res.Add(new WebTafsilNumbers {
                        TafsilGuid = Guid,
                        OriginalNumber = RT10.ParseToLong(),
                        Title = "تلفن10"
                    });
                }
                // The result can be empty, but it is never null.
                return res;
            }
            // Assigns strings by list position only, ignoring entry titles. Index 0 goes to Tel1,
            // 1 to Tel2, 2 to Mob1, 3 to Mob2, 4 to Fax, and 5 to 14 go to RT1 to RT10. A null
            // list, or a list shorter than fifteen, leaves the remaining slots as "". Entries past
            // index 14 are ignored.
            set {
                // Returns the number at one position as text, or "" when the list is null or too
                // short. Any exception while reading an entry is logged, and that slot gets "".
                string GetNumber(short index) {
                    try {
                        if (value == null || index >= value.Count)
                            return "";
                        return value[index].OriginalNumber.ToString();
                    } catch (Exception exc) {
                        ErrorLogInstance.StartLog(exc);
                        return "";
                    }
                }
                Tel1 = GetNumber(0);
                Tel2 = GetNumber(1);
                Mob1 = GetNumber(2);
                Mob2 = GetNumber(3);
                Fax = GetNumber(4);
                RT1 = GetNumber(5);
                RT2 = GetNumber(6);
                RT3 = GetNumber(7);
                RT4 = GetNumber(8);
                RT5 = GetNumber(9);
                RT6 = GetNumber(10);
                RT7 = GetNumber(11);
                RT8 = GetNumber(12);
                RT9 = GetNumber(13);
                RT10 = GetNumber(14);
            }
        }
        /// <summary>
        /// Base address for the customer endpoints used by PasswordRecover, PostToApi and Commit.
        /// Each call appends its action name.
        /// </summary>
        const string apiUrl = "http://rank.example/Department/Customer/";
        /// <summary>
        /// Posts the token, username and mobile as one model and returns the Data of the response,
        /// without checking its status. Any exception is logged and CusTmpCmtRsp.Exception is
        /// returned.
        /// </summary>
        public static async Task<CusTmpCmtRsp> PasswordRecover(Guid tokenGuid, string username, string mobile) {
            try {
                PasswordRecoveryModel recoverData = new PasswordRecoveryModel {
                    Mobile = mobile,
                    Username = username,
                    Token = tokenGuid
                };
                return (await Utilities.PostToApi<CusTmpCmtRsp, PasswordRecoveryModel>(recoverData, apiUrl + $"PasswordRecoveryAsync/")).Data;
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
                return CusTmpCmtRsp.Exception;
            }
        }
        /// <summary>
        /// Raw stored group id. Read it through IdGroup, which replaces unset values.
        /// </summary>
        short _ID_Group;
        public short IdGroup {
            // Reports 1000 only when no positive id is stored and GroupGuid is empty. Examples:
            // stored 0 with an empty GroupGuid gives 1000; stored 0 with a GroupGuid set gives 0;
            // stored 5 gives 5.
            get => this._ID_Group <= 0 && this.GroupGuid == Guid.Empty ? (short)1000 : this._ID_Group;
            set {
                this._ID_Group = value;
            }
        }
        public short IdG { get => IdGroup; set => IdGroup = value; }
        /// <summary>
        /// The DefaultValue attribute matches the true initializer, so a new record starts active.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        [DefaultValue(true)]
        public bool S { get => Status; set => Status = value; }
        public short Title { get; set; }
        public short Ti { get => Title; set => Title = value; }
        public decimal EtebarCheck { get; set; }
        public decimal Ec { get => EtebarCheck; set => EtebarCheck = value; }
        public string EghtesadiNo { get; set; } = "";
        public string En { get => EghtesadiNo; set => EghtesadiNo = value; }
        public string CodeMeli { get; set; } = "";
        public string CoM { get => CodeMeli; set => CodeMeli = value; }
        public string Company { get; set; } = "";
        public string Cy { get => Company; set => Company = value; }
        public string Job { get; set; } = "";
        public string jb { get => Job; set => Job = value; }
        public decimal Etebar { get; set; }
        public decimal Etr { get => Etebar; set => Etebar = value; }
        public string Code { get; set; } = "";
        public string Cd { get => Code; set => Code = value; }
        /// <summary>
        /// A new record's Date starts at DateTime.MaxValue, not at the current time.
        /// </summary>
        public DateTime Date { get; set; } = DateTime.MaxValue;
        public DateTime De { get => Date; set => Date = value; }
        public string PicFace { get; set; } = "";
        public string Pf { get => PicFace; set => PicFace = value; }
        public string PicSign { get; set; } = "";
        public string Pn { get => PicSign; set => PicSign = value; }
        public string Password { get; set; } = "";
        public string Ps { get => Password; set => Password = value; }
        public string User { get; set; } = "";
        public string Ur { get => User; set => User = value; }
        public EnPriceType DefPrice { get; set; }
        public EnPriceType Dpe { get => DefPrice; set => DefPrice = value; }
        public bool IsBazaryab { get; set; }
        public bool Ib { get => IsBazaryab; set => IsBazaryab = value; }
        public bool IsSupervisor { get; set; }
        public bool Is { get => IsSupervisor; set => IsSupervisor = value; }
        public bool IsEtebari { get; set; }
        public int SupervisorId { get; set; }
        public int Sv { get => SupervisorId; set => SupervisorId = value; }
        public string RSTR1 { get; set; } = "";
        public string R1 { get => RSTR1; set => RSTR1 = value; }
        public string RSTR2 { get; set; } = "";
        public string R2 { get => RSTR2; set => RSTR2 = value; }
        public string RSTR3 { get; set; } = "";
        public string R3 { get => RSTR3; set => RSTR3 = value; }
        public string RSTR4 { get; set; } = "";
        public string R4 { get => RSTR4; set => RSTR4 = value; }
        public string RSTR5 { get; set; } = "";
        public string R5 { get => RSTR5; set => RSTR5 = value; }
        public string RSTR6 { get; set; } = "";
        public string R6 { get => RSTR6; set => RSTR6 = value; }
        public string RSTR7 { get; set; } = "";
        public string R7 { get => RSTR7; set => RSTR7 = value; }
        public string RSTR8 { get; set; } = "";
        public string R8 { get => RSTR8; set => RSTR8 = value; }
        /// <summary>
        /// Raw stored value behind RSTR9. Map copies this field directly so the placeholder below
        /// is never saved as a real value.
        /// </summary>
        string rSTR9 = "";
        /// <summary>
        /// Returns the stored text only when it is non-empty and contains "@". Otherwise it builds
        /// a placeholder address: "np_" plus this record's Guid as 32 hex digits, plus a fixed
        /// domain. Reading therefore always yields a string with "@", and setting does not
        /// validate.
        /// </summary>
        public string RSTR9 { get => !string.IsNullOrEmpty(rSTR9) && rSTR9.Contains("@") ? rSTR9 : ("np_" + this.Guid.ToString().Replace("-", "") + "@GMail.com"); set => rSTR9 = value; }
        public string R9 { get => this.RSTR9; set => this.RSTR9 = value; }
        public string RSTR10 { get; set; } = "";
        public string R10 { get => RSTR10; set => RSTR10 = value; }
        public DateTime? Rdate1 { get; set; }
        public DateTime? d1 { get => Rdate1; set => Rdate1 = value; }
        public DateTime? RDate2 { get; set; }
        public DateTime? d2 { get => RDate2; set => RDate2 = value; }
        public DateTime? RDate3 { get; set; }
        public DateTime? d3 { get => RDate3; set => RDate3 = value; }
        public DateTime? Rdate4 { get; set; }
        public DateTime? d4 { get => Rdate4; set => Rdate4 = value; }
        public DateTime? RDate5 { get; set; }
        public DateTime? d5 { get => RDate5; set => RDate5 = value; }
        public string RT1 { get; set; } = "";
        public string RT2 { get; set; } = "";
        public string RT3 { get; set; } = "";
        public string RT4 { get; set; } = "";
        public string RT5 { get; set; } = "";
        public string RT6 { get; set; } = "";
        public string RT7 { get; set; } = "";
        public string RT8 { get; set; } = "";
        public string RT9 { get; set; } = "";
        public string RT10 { get; set; } = "";
        /// <summary>
        /// Each new instance gets a fresh Guid. That Guid stamps the Numbers entries, feeds the
        /// RSTR9 placeholder and forms part of the Commit request path.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public Guid Gd { get => Guid; set => Guid = value; }
        public DateTime Modified { get; set; }
        public string Location { get; set; } = "";
        public string Ln { get => Location; set => Location = value; }
        public bool Special { get; set; }
        public bool Sl { get => Special; set => Special = value; }
        public CustomerType CustType { get; set; }
        public CustomerType Ct { get => CustType; set => CustType = value; }
        public int TafsilId { get; set; }
        public int Ti1 { get => TafsilId; set => TafsilId = value; }
        public short TafsilLevel { get; set; }
        public short Tl { get => TafsilLevel; set => TafsilLevel = value; }
        public Guid TafsilGuid { get; set; }
        public Guid w1 { get => TafsilGuid; set => TafsilGuid = value; }
        public Guid GroupGuid { get; set; }
        public Guid w2 { get => GroupGuid; set => GroupGuid = value; }
        public Guid TitleGuid { get; set; }
        public Guid w3 { get => TitleGuid; set => TitleGuid = value; }
        public Guid VisitorGuid { get; set; }
        public Guid w4 { get => VisitorGuid; set => VisitorGuid = value; }
        public float BPercent { get; set; }
        /// <summary>
        /// Written by SetSaveResultAsync and SetDeliveryAsync to track this record's save and
        /// delivery state.
        /// </summary>
        public ServerStatusForClient ServerStatus { get; set; }
        public ServerStatusForClient w5 { get => ServerStatus; set => ServerStatus = value; }
        public DateTime ResetTime { get; set; }
        public DateTime w6 { get => ResetTime; set => ResetTime = value; }
        public bool InPlacePayment { get; set; }
        public bool z8 { get => this.InPlacePayment; set => this.InPlacePayment = value; }
        /// <summary>
        /// Raw stored email behind Email. Map copies it directly.
        /// </summary>
        string email;
        /// <summary>
        /// Falls back to RSTR9 when the stored email is empty or lacks "@". Because RSTR9 falls
        /// back in turn, reading Email always returns text containing "@".
        /// </summary>
        public string Email { get => !string.IsNullOrEmpty(email) && email.Contains("@") ? email : RSTR9; set => email = value; }
        public string z9 { get => Email; set => Email = value; }
        /// <summary>
        /// The delivery fields are left out of JSON, so they stay local. SetSaveResultAsync and
        /// SetDeliveryAsync fill them.
        /// </summary>
        [JsonIgnore]
        public DateTime DeliveryDate { get; set; }
        [JsonIgnore]
        public int DeliveryId { get; set; }
        [JsonIgnore]
        public string DeliveryMessage { get; set; } = "";
        [JsonIgnore]
        public string DeliveryShortMessage { get; set; } = "";
        [JsonIgnore]
        public string HostRefrenced { get; set; } = "";

        /// <summary>
        /// Takes the server's answer into this record's delivery fields, as the local cache does
        /// for its rows.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            // A cancelled token returns an error result and leaves every field unchanged.
            if (token.IsCancellationRequested) return Task.FromResult(new ReturnedSaveFuncInfo().AddErrorTokenIsCancelled());
            HostRefrenced = item.HostRefrenced;
            // The boolean save result becomes Saved or SaveFailed.
            ServerStatus = item.SaveResultStatus ? ServerStatusForClient.Saved : ServerStatusForClient.SaveFailed;
            DeliveryMessage = item.Message;
            DeliveryShortMessage = item.Shortmessage;
            // No I/O takes place, so the returned task is already completed.
            return Task.FromResult(new ReturnedSaveFuncInfo());
        }

        /// <summary>
        /// Records a delivery acknowledgement in the same fields SetSaveResultAsync uses, and sets
        /// the status to DeliverySaved or DeliveryNotSaved.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            // As in SetSaveResultAsync, cancellation returns an error result before any field
            // changes.
            if (token.IsCancellationRequested) return Task.FromResult(new ReturnedSaveFuncInfo().AddErrorTokenIsCancelled());
            ServerStatus = del.DeliveryStatus ? ServerStatusForClient.DeliverySaved : ServerStatusForClient.DeliveryNotSaved;
            // DeliveryDate is taken from the local clock at the time of this call, not from the
            // acknowledgement.
            DeliveryDate = DateTime.Now;
            DeliveryId = del.DeliveryId;
            DeliveryMessage = del.Message;
            DeliveryShortMessage = del.ShortMessage;
            return Task.FromResult(new ReturnedSaveFuncInfo());
        }

        /// <summary>
        /// These events are raised from DataReceived through Utilities.RaiseEvent, which is passed
        /// the connection's cancellation token. Each handler returns a Task that is awaited.
        /// </summary>
        public event Func<object, CustomerReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebCus>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeleteRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnDeleteResponse;
        public event Func<object, ConnectionEventArgs<WebCus>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebCus>, Task> OnSync;
        public event Func<object, CustomerTempResponseEventArgs, Task> OnTempCommitResponse;
        public event Func<object, CustomerCommitRequestEventArgs, Task> OnTempCommitRequest;
        public event Func<object, CustomerTempSaveRequestEventArgs, Task> OnTempSaveRequest;
        public event Func<object, CustomerTempResponseEventArgs, Task> OnTempSaveResponse;

        /// <summary>
        /// Raised by the PasswordRecoveryRequest and PasswordRecoveryResponse cases of
        /// DataReceived.
        /// </summary>
        public event Func<object, CustomerPasswordRecoveryRequestEventArgs, Task> OnPasswordRecoveryRequest;
        public event Func<object, CustomerPasswordRecoveryResponseEventArgs, Task> OnPasswordRecoveryResponse;

        /// <summary>
        /// Builds one packet with no body. Its arguments are the ReadRequest code as decimal text,
        /// then the read args carrying the modified timestamp. Any exception is logged and null is
        /// returned, so callers must check for null.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified) {
            using var perf = new PerfMonitor(nameof(GenerateReadRequest));
            try {
                var contents = new List<string>();
                // The first argument repeats the action code as text. The receiver dispatches on
                // PacketActions and reads only the second argument.
                contents.Add(((int)CustomerActions.ReadRequest).ToString());
                // The second argument is the args object's string form, which the receiver parses
                // back as JSON.
                contents.Add(new CustomerReadEventArgs() {
                    Modified = modified
                }.ToString());
                return new Packet(PacketType.Customer, (short)CustomerActions.ReadRequest, null, contents.ToArray(),
                    0, 1, Guid.NewGuid(), false);
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
                return null;
            }
        }
        /// <summary>
        /// Splits the customers into packets for the given partition through
        /// Utilities.GeneratePackets, passing isSync along. Null or empty input fails the first
        /// check outside the try, so the NullReferenceException reaches the caller unlogged. Later
        /// failures are logged and return null. Count() may enumerate the sequence more than once,
        /// so pass a materialized collection.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebCus> customers, int partition, bool isSync = false) {
            if (customers == null || customers.Count() <= 0)
                throw new NullReferenceException();
            // The monitor is disposed when the method returns, on any path.
            using var perf = new PerfMonitor(nameof(GenerateReadResponse));
            try {
                if (customers == null || customers.Count() <= 0) {
                    throw new NullReferenceException();
                }
                return Utilities.GeneratePackets(customers, PacketType.Customer, (short)CustomerActions.ReadResponse, isSync: isSync, partition: partition);
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
                return null;
            }
        }
        /// <summary>
        /// Packs customer Guids as a DeleteRequest for one partition. Empty input and any other
        /// failure are logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> customers, int partition) {
            using var perf = new PerfMonitor(nameof(GenerateDeleteRequest));
            try {
                if (customers == null || customers.Count() <= 0)
                    throw new NullReferenceException();
                return customers?.GeneratePackets(PacketType.Customer, (short)CustomerActions.DeleteRequest,
                    partition: partition);
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
                throw;
            }
        }
        /// <summary>
        /// Overload that packs whole records under the same DeleteRequest code, with the same
        /// empty-input and rethrow rules.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<WebCus> customers, int partition) {
            using var perf = new PerfMonitor(nameof(GenerateDeleteRequest));
            try {
                if (customers == null || customers.Count() <= 0)
                    throw new NullReferenceException();
                return customers?.GeneratePackets(PacketType.Customer, (short)CustomerActions.DeleteRequest,
                    partition: partition);
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
                throw;
            }
        }
        /// <summary>
        /// Packs records as a SaveRequest. Because the empty check sits inside the try, empty input
        /// is logged and null is returned instead of an exception being thrown.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebCus> customers, int partitionId) {
            using var perf = new PerfMonitor(nameof(GenerateSaveRequest));
            try {
                if (customers == null || customers.Count() <= 0)
                    throw new NullReferenceException();
                return customers?.GeneratePackets(PacketType.Customer,
                    (short)CustomerActions.SaveRequest, partition: partitionId);
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
                return null;
            }
        }
        /// <summary>
        /// Packs server save results as a SaveResponse, with no partition argument. Any failure is
        /// logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses) {
            using var perf = new PerfMonitor(nameof(GenerateSaveResponse));
            try {
                if (responses == null || responses.Count() <= 0)
                    throw new NullReferenceException();
                return responses?.GeneratePackets(PacketType.Customer, (short)CustomerActions.SaveResponse);
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
                throw;
            }
        }
        /// <summary>
        /// Builds Reset packets. DataReceived accepts the Reset action but takes no action on it.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebCus> customers) {
            using var perf = new PerfMonitor(nameof(GenerateReset));
            try {
                if (customers == null || customers.Count() <= 0)
                    throw new NullReferenceException();
                return customers?.GeneratePackets(PacketType.Customer,
                    (short)CustomerActions.Reset);
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
                throw;
            }
        }
        /// <summary>
        /// One packet carrying the customer Guid and the SMS code. The receiver raises
        /// OnTempCommitRequest for it.
        /// </summary>
        public static Packet GenerateCommitRequest(Guid guid, string SmsCode) {
            using var perf = new PerfMonitor(nameof(GenerateCommitRequest));
            try {
                List<string> contents = new List<string>();
                contents.Add(((int)CustomerActions.CommitRequest).ToString());
                contents.Add(new CustomerCommitRequestEventArgs {
                    Guid = guid,
                    SmsCode = SmsCode
                }.ToString());
                return new Packet(PacketType.Customer, (short)CustomerActions.CommitRequest, null, contents.ToArray(),
                    0, 1, Guid.NewGuid(), false);
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
                throw;
            }
        }
        /// <summary>
        /// One packet whose response args wrap only the commit status and the requested customer's
        /// Guid, marked as part 0 of 1 with an empty reference id.
        /// </summary>
        public static Packet GenerateCommitResponse(CusTmpCmtRsp status, Guid RequestedCusGuid) {
            using var perf = new PerfMonitor(nameof(GenerateCommitResponse));
            try {
                List<string> contents = new List<string>();
                contents.Add(((int)CustomerActions.CommitResponse).ToString());
                contents.Add(new CustomerTempResponseEventArgs {
                    Part = 0,
                    TotalParts = 1,
                    PacketReferenceId = Guid.Empty,
                    CustomerSaveResponse = new CustomerSaveResponse {
                        Status = status,
                    },
                    RequestedCustomerGuid = RequestedCusGuid
                }.ToString());
                return new Packet(PacketType.Customer, (short)CustomerActions.CommitResponse, null, contents.ToArray(),
                    0, 1, Guid.NewGuid(), false);
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
                throw;
            }
        }
        /// <summary>
        /// Requires a non-null customer with a TafsilGuid set. The customer itself travels as the
        /// packet body.
        /// </summary>
        public static Packet GenerateTempSaveRequest(WebCus customer, string ip) {
            // This check runs before the monitor and the try, so bad input is neither timed nor
            // logged here. The exception message carries only the client IP.
            if (customer == null || customer.TafsilGuid == Guid.Empty)
                throw new ArgumentException($"ip:{ip},");
            using var perf = new PerfMonitor(nameof(GenerateTempSaveRequest));
            try {
                List<string> contents = new List<string>();
                contents.Add(((int)CustomerActions.TempSaveRequest).ToString());
                contents.Add(new CustomerTempSaveRequestEventArgs {
                    PacketReferenceId = Guid.Empty,
                    ClientIp = ip
                }.ToString());
                // The record's JSON bytes become the packet contents. The TempSaveRequest case of
                // DataReceived reads them back into TempCustomer.
                return new Packet(PacketType.Customer, (short)CustomerActions.TempSaveRequest, customer.ToBytesJson(), contents.ToArray(),
                     0, 1, Guid.NewGuid(), false);
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
                throw;
            }
        }
        /// <summary>
        /// Wraps status, verification code and line number in a response. The code and line number
        /// default to "". Any failure is logged and null is returned.
        /// </summary>
        public static Packet GenerateTempSaveResponse(CusTmpCmtRsp status, Guid RequestedCusGuid, string code = "", string lineNumber = "") {
            using var perf = new PerfMonitor(nameof(GenerateTempSaveResponse));
            try {
                List<string> contents = new List<string>();
                contents.Add(((int)CustomerActions.TempSaveResponse).ToString());
                var customerCmRsp = new CustomerSaveResponse {
                    LineNumber = lineNumber,
                    Status = status,
                    VerificationCode = code
                };
                var customerTmpRsp = new CustomerTempResponseEventArgs {
                    PacketReferenceId = Guid.Empty,
                    CustomerSaveResponse = customerCmRsp,
                    RequestedCustomerGuid = RequestedCusGuid
                };
                contents.Add(customerTmpRsp.ToString());
                return new Packet(PacketType.Customer,
                    (short)CustomerActions.TempSaveResponse, null, contents.ToArray(), 0, 1, Guid.NewGuid(), false);
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
                return null;
            }
        }
        /// <summary>
        /// Posts the given model to the temporary-save endpoint and uses none of this instance's
        /// fields. An exception is logged and becomes a SystemError response with empty text and
        /// null data.
        /// </summary>
        public async Task<WebResponse<CustomerSaveResponse>> PostToApi(CustomerTempSaveModel item) {
            try {
                return await Utilities.PostToApi<CustomerSaveResponse, CustomerTempSaveModel>(item, apiUrl + $"SaveTempAsync/");
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
                return new WebResponse<CustomerSaveResponse>(ResponseStatus.SystemError,"",null);
            }
        }
        /// <summary>
        /// Sends this record's Guid and the SMS code in the request path. Callers see one of three
        /// outcomes: the server's value when the status is Ok, Dense for any other status, or
        /// Exception when the call throws.
        /// </summary>
        public async Task<CusTmpCmtRsp> Commit(string smsCode) {
            try {
                var response = await Utilities.GetFromApi<CusTmpCmtRsp>(apiUrl + $"SaveCommitAsync/{Guid}/{smsCode}", 3);
                if (response.ResponseStatus == ResponseStatus.Ok) {
                    return response.Data;
                }
                return CusTmpCmtRsp.Dense;
            } catch (Exception exc) { ErrorLogInstance.StartLog(exc); return CusTmpCmtRsp.Exception; }
        }
        /// <summary>
        /// One packet carrying username and mobile number. The receiver raises
        /// OnPasswordRecoveryRequest for it.
        /// </summary>
        public static Packet GeneratePasswordRecoveryRequest(string username, string mobileNumber) {
            using var perf = new PerfMonitor(nameof(GeneratePasswordRecoveryRequest));
            try {
                List<string> contents = new List<string>();
                contents.Add(((int)CustomerActions.PasswordRecoveryRequest).ToString());
                contents.Add(new CustomerPasswordRecoveryRequestEventArgs {
                    MobileNumber = mobileNumber,
                    UserName = username
                }.ToString());
                return new Packet(PacketType.Customer, (short)CustomerActions.PasswordRecoveryRequest, null, contents.ToArray(),
                    0, 1, Guid.NewGuid(), false);
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
                throw;
            }
        }
        /// <summary>
        /// One packet carrying the success flag and message. The receiver raises
        /// OnPasswordRecoveryResponse for it.
        /// </summary>
        public static Packet GeneratePasswordRecoveryResponse(bool success, string message) {
            using var perf = new PerfMonitor(nameof(GeneratePasswordRecoveryResponse));
            try {
                List<string> contents = new List<string>();
                contents.Add(((int)CustomerActions.PasswordRecoveryResponse).ToString());
                contents.Add(new CustomerPasswordRecoveryResponseEventArgs {
                    Success = success,
                    Message = message
                }.ToString());
                return new Packet(PacketType.Customer, (short)CustomerActions.PasswordRecoveryResponse, null, contents.ToArray(),
                    0, 1, Guid.NewGuid(), false);
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
                throw;
            }
        }

        /// <summary>
        /// Puts the number and the login token (or "" when the token is null) in the path. There is
        /// no await, so the download runs synchronously before the task is returned. Any failure is
        /// logged and null is returned.
        /// </summary>
        public async static Task<List<WebCus>> GetByNumberAsync(long number, Guid? LoginTokenGuid) {
            try {
                var url = string.Format("http://accounts.example/Customer/GetByNumber/{0}/{1}",
                    number, LoginTokenGuid?.ToString() ?? "");
                var client = new WebClient();
                // Sets a JSON content type and UTF-8 decoding before the download.
                client.Headers["Content-type"] = "application/json";
                client.Encoding = System.Text.Encoding.UTF8;
                // Parses the whole response body as a JSON list of customers.
                return (client.DownloadString(url).FromJson<List<WebCus>>());
            } catch (Exception exc) { ErrorLogInstance.StartLog(exc); return null; }
        }
        /// <summary>
        /// Fetches every customer. A timeout leaves an empty list and logs nothing. Other request
        /// errors are logged, and the empty list is still returned. Null comes back only if the
        /// outer block itself fails.
        /// </summary>
        public async static Task<List<WebCus>> GetAllAsync(Guid? LoginTokenGuid = null) {
            try {
                List<WebCus> customers = new List<WebCus>();
                try {
                    var url = "http://accounts.example/Customer/GetAll";
                    var client = new WebClient();
                    client.Headers["Content-type"] = "application/json";
                    client.Encoding = System.Text.Encoding.UTF8;
                    customers = ((client.DownloadString(url)).FromJson<List<WebCus>>());
                } catch (TimeoutException) { } catch (Exception exc) {
                    // Timeouts reported as a general exception are spotted by a case-insensitive
                    // match on the message text and are not logged.
                    if (!exc.Message.ToLower().Contains("The operation has timed out".ToLower())) {
                        ErrorLogInstance.StartLog(exc);
                    }
                }
                // Still holds the empty list created above when the download failed.
                return customers;
            } catch (Exception exc) { ErrorLogInstance.StartLog(exc); return null; }
        }
        /// <summary>
        /// An empty Guid returns null without a request.
        /// </summary>
        public async static Task<WebCus> GetAsync(Guid guid, Guid? LoginTokenGuid) {
            try {
                if (guid == Guid.Empty)
                    return null;
                var url = string.Format("http://accounts.example/Customer/Get/{0}/{1}",
                    guid, LoginTokenGuid?.ToString() ?? "");
                var client = new WebClient();
                client.Headers["Content-type"] = "application/json";
                client.Encoding = System.Text.Encoding.UTF8;
                return (client.DownloadString(url).FromJson<WebCus>());
            } catch (WebException) {
                return null;
            } catch (Exception exc) { ErrorLogInstance.StartLog(exc); return null; }
        }
        /// <summary>
        /// Dispatches one received customer packet by its action code to the matching event.
        /// Handlers get the connection id and the connection itself.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection) {
            using var perf = new PerfMonitor(nameof(DataReceived));
            try {
                // Without a connection there is no token to raise events with, so the packet is
                // dropped silently.
                if (connection == null)
                    return;
                // A cancelled connection throws OperationCanceledException here, and the catch at
                // the end of the method rethrows it.
                connection?.cancellationToken.ThrowIfCancellationRequested();
                switch ((CustomerActions)pack.PacketActions) {
                    // The save-response args are built from the whole packet, not from the second
                    // argument.
                    case CustomerActions.SaveResponse: {
                            var res = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, res, connection.cancellationToken);
                            break;
                        }
                    // Parses the read args from the second argument, then attaches connection
                    // details that are not part of the JSON.
                    case CustomerActions.ReadRequest: {
                            var args = pack.Args[1].FromJson<CustomerReadEventArgs>();
                            args.ConnectionUniqueId = connectionUniqueId;
                            args.Connection = connection;
                            await Utilities.RaiseEvent(OnReadRequest, this, args, connection.cancellationToken);
                            break;
                        }
                    // Packets marked as synced go to OnSync, and all others go to OnReadResponse.
                    // The inner catch also catches cancellation thrown by a handler, so here it is
                    // logged rather than rethrown.
                    case CustomerActions.ReadResponse: {
                            var res = new ConnectionEventArgs<WebCus>(pack, connectionUniqueId,connection);
                            try {
                                if (pack.IsSynced)
                                    await Utilities.RaiseEvent(OnSync, this, res, connection.cancellationToken);
                                else
                                    await Utilities.RaiseEvent(OnReadResponse, this, res, connection.cancellationToken);
                            } catch (Exception exc) {
                                ErrorLogInstance.StartLog(exc);
                            }
                            break;
                        }
                    // Reset packets are accepted and ignored.
                    case CustomerActions.Reset:
                        break;
                    // With no subscriber the args are never built. As with read responses, handler
                    // exceptions, cancellation included, are logged here.
                    case CustomerActions.DeleteRequest: {
                            if (OnDeleteRequest == null)
                                break;
                            var res = new ConnectionEventArgs<Guid>(pack, connectionUniqueId,connection);
                            try {
                                await Utilities.RaiseEvent(OnDeleteRequest, this, res, connection.cancellationToken);
                            } catch (Exception exc) {
                                ErrorLogInstance.StartLog(exc);
                            }
                            break;
                        }
                    case CustomerActions.CommitRequest: {
                            var args = pack.Args[1].FromJson<CustomerCommitRequestEventArgs>();
                            args.ConnectionUniqueId = connectionUniqueId;
                            args.Connection = connection;
                            await Utilities.RaiseEvent(OnTempCommitRequest, this, args, connection.cancellationToken);
                            break;
                        }
                    case CustomerActions.CommitResponse: {
                            var args = pack.Args[1].FromJson<CustomerTempResponseEventArgs>();
                            args.ConnectionUniqueId = connectionUniqueId;
                            args.Connection = connection;
                            await Utilities.RaiseEvent(OnTempCommitResponse, this, args, connection.cancellationToken);
                            break;
                        }
                    // Besides the args, the packet body is parsed as the temporary customer that
                    // GenerateTempSaveRequest sent.
                    case CustomerActions.TempSaveRequest: {
                            var args = pack.Args[1].FromJson<CustomerTempSaveRequestEventArgs>();
                            args.TempCustomer = pack.PacketContents.FromJson<WebCus>();
                            args.ConnectionUniqueId = connectionUniqueId;
                            args.Connection = connection;
                            await Utilities.RaiseEvent(OnTempSaveRequest, this, args, connection.cancellationToken);
                            break;
                        }
                    case CustomerActions.PasswordRecoveryRequest: {
                            var args = pack.Args[1].FromJson<CustomerPasswordRecoveryRequestEventArgs>();
                            args.ConnectionUniqueId = connectionUniqueId;
                            args.Connection = connection;
                            await Utilities.RaiseEvent(OnPasswordRecoveryRequest, this, args, connection.cancellationToken);
                            break;
                        }
                    case CustomerActions.PasswordRecoveryResponse: {
                            var args = pack.Args[1].FromJson<CustomerPasswordRecoveryResponseEventArgs>();
                            args.ConnectionUniqueId = connectionUniqueId;
                            args.Connection = connection;
                            await Utilities.RaiseEvent(OnPasswordRecoveryResponse, this, args, connection.cancellationToken);
                            break;
                        }
                    case CustomerActions.TempSaveResponse: {
                            var args = pack.Args[1].FromJson<CustomerTempResponseEventArgs>();
                            args.ConnectionUniqueId = connectionUniqueId;
                            args.Connection = connection;
                            await Utilities.RaiseEvent(OnTempSaveResponse, this, args, connection.cancellationToken);
                            break;
                        }
                    case CustomerActions.SaveRequest: {
                            var res = new ConnectionEventArgs<WebCus>(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveRequest, this, res, connection.cancellationToken);
                            break;
                        }
                    // An unknown action code throws. The outer catch logs it, so the caller sees
                    // normal completion.
                    default:
                        throw new Exception($"pack.PacketActions:{pack.PacketActions}//{ pack.ToString()}");
                }
            } catch (OperationCanceledException) {
                throw;
            } catch (Exception exc) { ErrorLogInstance.StartLog(exc); }
            return;
        }
        /// <summary>
        /// Example: Name "A" and Family "B" give "A B", while an empty Name gives just "B".
        /// Assigned values are discarded.
        /// </summary>
        public string FullName { get => !string.IsNullOrEmpty(Name) ? Name + " " + Family : Family; set { } }

        /// <summary>
        /// Left out of both XML and JSON, so the disposed flag never travels with the record.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }

        /// <summary>
        /// Detaches the listed event handlers so the instance stops calling back into subscribers.
        /// Setting the flag first makes any later call return at once. Exceptions are logged, not
        /// thrown.
        /// </summary>
        public void Dispose() {
            try {
                if (IsDisposed)
                    return;
                IsDisposed = true;
                if (OnReadRequest != null) {
                    OnReadRequest = null;
                }
                if (OnReadResponse != null) {
                    OnReadResponse = null;
                }
                if (OnSaveRequest != null) {
                    OnSaveRequest = null;
                }
                if (OnSaveResponse != null) {
                    OnSaveResponse = null;
                }
                if (OnSync != null) {
                    OnSync = null;
                }
                if (OnDeleteRequest != null) {
                    OnDeleteRequest = null;
                }
                if (OnDeleteResponse != null) {
                    OnDeleteResponse = null;
                }
                if (this.OnPasswordRecoveryRequest != null) {
                    this.OnPasswordRecoveryRequest = null;
                }
                if (this.OnPasswordRecoveryResponse != null) {
                    this.OnPasswordRecoveryResponse = null;
                }
                if (this.OnTempSaveResponse != null) {
                    this.OnTempSaveResponse = null;
                }
            } catch (Exception exc) { ErrorLogInstance.StartLog(exc); }
        }
        /// <summary>
        /// Copies source into destination, creating a new instance when no destination is given,
        /// and returns the result.
        /// </summary>
        public WebCus Map(WebCus source, WebCus destination = null) {
            try {
                // A null source returns null and leaves any given destination untouched.
                if (source == null) {
                    destination = null;
                    return destination;
                }
                destination ??= new WebCus();
                // Numbers is assigned first. The direct copies of Tel1 through RT10 below then
                // overwrite the same slots, so the destination ends up with the source's raw
                // strings, including values of 99 or less that Numbers skips.
                destination.Numbers = new WebTafsilNumbers().MapList(source?.Numbers, new List<WebTafsilNumbers>());
                // The raw backing fields are copied, not the properties, so placeholder addresses
                // computed by the getters are not stored as real values.
                destination.email = source.email;
                destination.rSTR9 = source.rSTR9;
                destination.Id = source.Id;
                destination.IdPath = source.IdPath;
                destination.Name = source.Name;
                destination.Family = source.Family;
                destination.SupervisorGuid = source.SupervisorGuid;
                destination.Tel1 = source.Tel1;
                destination.Tel2 = source.Tel2;
                destination.Fax = source.Fax;
                destination.VisitorId = source.VisitorId;
                destination.VId = source.VId;
                destination.Mob1 = source.Mob1;
                destination.Mob2 = source.Mob2;
                destination.Address1 = source.Address1;
                destination.Address2 = source.Address2;
                destination.Description = source.Description;
                destination.Zip = source.Zip;
                destination.AccountFirst = source.AccountFirst;
                destination.Account = source.Account;
                destination.Tell1 = source.Tell1;
                destination.Status = source.Status;
                destination.Title = source.Title;
                destination.EtebarCheck = source.EtebarCheck;
                destination.EghtesadiNo = source.EghtesadiNo;
                destination.CodeMeli = source.CodeMeli;
                destination.Company = source.Company;
                destination.Job = source.Job;
                destination.Etebar = source.Etebar;
                destination.Code = source.Code;
                destination.Date = source.Date;
                destination.PicFace = source.PicFace;
                destination.PicSign = source.PicSign;
                destination.Password = source.Password;
                destination.User = source.User;
                destination.DefPrice = source.DefPrice;
                destination.IsBazaryab = source.IsBazaryab;
                destination.IsSupervisor = source.IsSupervisor;
                destination.IsEtebari = source.IsEtebari;
                destination.SupervisorId = source.SupervisorId;
                destination.RSTR1 = source.RSTR1;
                destination.RSTR2 = source.RSTR2;
                destination.RSTR3 = source.RSTR3;
                destination.RSTR4 = source.RSTR4;
                destination.RSTR5 = source.RSTR5;
                destination.RSTR6 = source.RSTR6;
                destination.RSTR7 = source.RSTR7;
                destination.RSTR8 = source.RSTR8;
                // Passes the raw stored value through the setter again, keeping the destination
                // free of the computed placeholder.
                destination.RSTR9 = source.rSTR9;
                destination.RSTR10 = source.RSTR10;
                destination.R10 = source.R10;
                destination.RT1 = source.RT1;
                destination.RT2 = source.RT2;
                destination.RT3 = source.RT3;
                destination.RT4 = source.RT4;
                destination.RT5 = source.RT5;
                destination.RT6 = source.RT6;
                destination.RT7 = source.RT7;
                destination.RT8 = source.RT8;
                destination.RT9 = source.RT9;
                destination.RT10 = source.RT10;
                destination.Rdate1 = source.Rdate1;
                destination.RDate2 = source.RDate2;
                destination.RDate3 = source.RDate3;
                destination.Rdate4 = source.Rdate4;
                destination.RDate5 = source.RDate5;
                // Overwrites the destination's own new Guid, so the copy shares the source's
                // identity.
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Location = source.Location;
                destination.Special = source.Special;
                destination.CustType = source.CustType;
                destination.TafsilId = source.TafsilId;
                destination.TafsilLevel = source.TafsilLevel;
                destination.TafsilGuid = source.TafsilGuid;
                destination.GroupGuid = source.GroupGuid;
                destination.TitleGuid = source.TitleGuid;
                destination.VisitorGuid = source.VisitorGuid;
                destination.BPercent = source.BPercent;
                destination.ServerStatus = source.ServerStatus;
                destination.ResetTime = source.ResetTime;
                destination.InPlacePayment = source.InPlacePayment;
                // Uses the raw field for the same reason as the email copy above.
                destination.Email = source.email;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
                // FullName's setter ignores its value. The destination's FullName follows from the
                // Name and Family copied above.
                destination.FullName = source.FullName;
                destination.IsDisposed = source.IsDisposed;
            } catch (Exception exc) {
                ErrorLogInstance.StartLog(exc);
            }
            return destination;
        }
        /// <summary>
        /// Maps each item through MapperUtilities, with this instance supplying Map.
        /// </summary>
        public List<WebCus> MapList(IEnumerable<WebCus> source, List<WebCus> destination = null) {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
