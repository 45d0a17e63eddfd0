/*
 * Holds one order (its header values, goods rows, service rows, customer and accounting
 * references, and payment and reception objects) and works out its totals on read. The static
 * Generate* methods turn orders or save results into Packet lists, tagging each with
 * PacketType.Order and an OrderActions code. On the receiving side, DataReceived reads that code
 * from an incoming packet and raises the matching event, awaiting the handlers with the
 * connection's cancellation token. CheckValidation checks an order before it is saved, and Dispose
 * marks the instance dead and drops its handlers and lists. Once disposed, the instance refuses
 * further packets.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using static PacketParser.PersianNameAttribute;
using SharedPerformanceEntites.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// Most values are exposed twice, under a descriptive name and under a short alias (A1, C7, w3,
    /// …). The alias getter and setter go straight to the same storage, so a write through either
    /// name is seen through both.
    /// </summary>
    [Serializable]
    public class WebOrder : Serializable<WebOrder>, IOrder, IHasGuid, IReceiver, INpDisposable
    {
        #region Event Owner

        #region Functions

        #region EventArgsReader

        /// <summary>
        /// DataReceived raises these events, one per OrderActions code. Handlers return Task and
        /// are awaited through RaiseEvent with the connection's cancellation token, so a slow
        /// handler delays the end of DataReceived.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebOrder>, Task> OnSaveRequest;
        public event Func<object, ConnectionEventArgs<WebOrder>, Task> OnSaveTempRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveTempResponse;
        public event Func<object, ReadOperationEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebOrder>, Task> OnReadResponse;

        #endregion EventArgsReader

        #endregion Functions

        #endregion Event Owner
        #region Shared

        /// <summary>
        /// GenerateReadResponse checks this string. If, for any order, it is empty after
        /// RemoveNoNumbers("") and Trim, an error is logged, but the packets are still built.
        /// </summary>
        public string HostRefrenced { get; set; }

        public List<WebSanad_Det> ListSanad { get; set; }

        private const int ChunckSizeKB = 100;

        /// <summary>
        /// The getter builds a new list on every read by calling Distinct on the stored list. Rows
        /// that compare equal under WebOrderDetail's default equality are kept once: a stored list
        /// holding the same row instance twice reads back with one entry. Adding to the returned
        /// list does not change the stored one. The setter stores the given list reference as is.
        /// </summary>
        public List<WebOrderDetail> ListKala
        {
            get => listKala?.Distinct()?.ToList();
            set => listKala = value;
        }

        /// <summary>
        /// Uses the same backing field as ListKala, so it reads the same distinct copy and its
        /// setter replaces the same list.
        /// </summary>
        public List<WebOrderDetail> Lk
        {
            get => listKala?.Distinct()?.ToList();
            set => listKala = value;
        }

        public List<WebOrderService> ListKhadamat { get; set; }

        public int Id { get; set; }
        /// <summary>
        /// Alias over Id, with no storage of its own.
        /// </summary>
        public int I
        {
            get => Id; set => Id = value;
        }

        /// <summary>
        /// Backing value for UserAccId. The setter copies it into the Pardakht and Reception
        /// objects as well.
        /// </summary>
        private short _userAccId;

        /// <summary>
        /// Setting this also writes IdUser on whichever of Pardakht and Reception is non-null at
        /// that moment. The copy happens only at set time: an object assigned to Pardakht
        /// afterwards keeps its own IdUser until UserAccId (or A1) is set again.
        /// </summary>
        public short UserAccId
        {
            get => _userAccId;
            set
            {
                _userAccId = value;
                if (Pardakht != null)
                {
                    Pardakht.IdUser = value;
                }

                if (Reception != null)
                {
                    Reception.IdUser = value;
                }
            }
        }
        public short A1 { get => UserAccId; set => UserAccId = value; }
        private Guid _userAccGuid;
        /// <summary>
        /// Works like UserAccId: setting it copies the Guid into Pardakht.UserGuid and
        /// Reception.UserGuid when those objects exist at that moment. An object attached later is
        /// not updated.
        /// </summary>
        public Guid UserAccGuid
        {
            get => _userAccGuid;
            set
            {
                _userAccGuid = value;
                if (Pardakht != null)
                {
                    Pardakht.UserGuid = value;
                }

                if (Reception != null)
                {
                    Reception.UserGuid = value;
                }
            }
        }
        public Guid A0 { get => UserAccGuid; set => UserAccGuid = value; }

        public int MoeinId { get; set; }
        public int A2 { get => MoeinId; set => MoeinId = value; }

        public int Id2 { get; set; }
        public int f { get => Id2; set => Id2 = value; }

        /// <summary>
        /// Defaults to the construction time. CheckValidation reports an error unless the value
        /// lies between 2010-01-01 and 2099-01-01.
        /// </summary>
        public DateTime Date { get; set; } = DateTime.Now;
        public DateTime A3 { get => Date; set => Date = value; }

        public decimal Discount { get; set; }
        public decimal A4 { get => Discount; set => Discount = value; }

        public string Description { get; set; }
        public string A5 { get => Description; set => Description = value; }

        public decimal Keraye { get; set; }
        public decimal A6 { get => Keraye; set => Keraye = value; }

        public Document FactorType { get; set; }
        public Document A7 { get => FactorType; set => FactorType = value; }

        public EnPriceType PriceType { get; set; }
        public EnPriceType A8 { get => PriceType; set => PriceType = value; }

        /// <summary>
        /// Starts as Guid.Empty. CheckValidation replaces an empty value with a fresh Guid, so
        /// validation also assigns the identity.
        /// </summary>
        public Guid Guid { get; set; } = Guid.Empty;
        public Guid A9 { get => Guid; set => Guid = value; }

        public Guid ReceptionGuid { get; set; }
        public Guid X1 { get => ReceptionGuid; set => ReceptionGuid = value; }

        public Guid AghsatGuid { get; set; }
        public Guid X2 { get => AghsatGuid; set => AghsatGuid = value; }

        public SanadSt SanadSt { get; set; }
        public SanadSt X3 { get => SanadSt; set => SanadSt = value; }

        public int SanadNo { get; set; }
        public int X4 { get => SanadNo; set => SanadNo = value; }

        public int B4MoeinId { get; set; }
        public int B5 { get => B4MoeinId; set => B4MoeinId = value; }

        public string BarnameNo { get; set; }
        public string B6 { get => BarnameNo; set => BarnameNo = value; }

        public short PrintCount { get; set; }
        public short B7 { get => PrintCount; set => PrintCount = value; }

        public DateTime? PrintDate { get; set; }
        public DateTime? B8 { get => PrintDate; set => PrintDate = value; }


        /// <summary>
        /// Sums the four virtual amounts B1..B4, e.g. 100 + 200 + 0 + 50 = 350. A subclass that
        /// overrides any of them changes this total too; B9 exposes it read-only.
        /// </summary>
        public virtual decimal TotalBazaryab => (B1 + B2 + B3 + B4);
        public decimal B9 { get => TotalBazaryab; }

        public string BazaryabFullName { get; set; }
        public string C1 { get => BazaryabFullName; set => BazaryabFullName = value; }

        public string CustomerFullName { get; set; }
        public string C2 { get => CustomerFullName; set => CustomerFullName = value; }

        /// <summary>
        /// جمع کل مبلغ کالاهای موجود در فاکتور ضرب در تعداد
        /// </summary>
        public decimal SumKala => ListKala?.Sum(p => p?.RowSum ?? 0) ?? decimal.Zero;

        /// <summary>
        /// Adds Quantity over the distinct rows of ListKala. A null row counts as 0, and a null
        /// list gives 0.
        /// </summary>
        public double SumQuantity => ListKala?.Sum(p => p?.Quantity ?? 0) ?? 0;
        /// <summary>
        /// Read-only alias for SumKala, so it has no setter.
        /// </summary>
        public decimal C3 { get => SumKala; }

        /// <summary>
        /// جمع کل مبلغ خدماتی موجود در فاکتور
        /// </summary>
        public decimal SumKhadamat => ListKhadamat?.Sum(p => p?.RowSum ?? 0) ?? decimal.Zero;

        /// <summary>
        /// Goods plus services, minus the order-level Discount, plus Keraye. Example: SumKala 1000
        /// + SumKhadamat 200 − Discount 50 + Keraye 30 = 1180. Row discounts (DiscountRows) are not
        /// subtracted here.
        /// </summary>
        public decimal Sum => (SumKala + SumKhadamat - Discount + Keraye);
        /// <summary>
        /// Adds Avarez and Tax on top of Sum. Continuing the example, 1180 + 20 + 40 = 1240.
        /// </summary>
        public decimal TotalSum => (Sum + Avarez + Tax);

        public Guid UserGuid { get; set; }

        #region Mande Debi

        /// <summary>
        /// B1..B4 are virtual amounts. Each one has matching TafsilId/MoeinId and Guid fields
        /// further down, and the four are added together in TotalBazaryab.
        /// </summary>
        public virtual decimal B1 { get; set; }

        public int B1TafsilId { get; set; }
        public int C7 { get => B1TafsilId; set => B1TafsilId = value; }

        public int B1MoeinId { get; set; }
        public int C8 { get => B1MoeinId; set => B1MoeinId = value; }

        public virtual decimal B2 { get; set; }

        public int B2TafsilId { get; set; }
        public int C9 { get => B2TafsilId; set => B2TafsilId = value; }

        public int B2MoeinId { get; set; }
        public int D1 { get => B2MoeinId; set => B2MoeinId = value; }

        public virtual decimal B3 { get; set; }

        public int B3TafsilId { get; set; }
        public int D2 { get => B3TafsilId; set => B3TafsilId = value; }

        public int B3MoeinId { get; set; }
        public int D3 { get => B3MoeinId; set => B3MoeinId = value; }

        public virtual decimal B4 { get; set; }

        public int B4TafsilId { get; set; }
        public int D4 { get => B4TafsilId; set => B4TafsilId = value; }

        public int TasvieDay { get; set; }
        public int D5 { get => TasvieDay; set => TasvieDay = value; }

        #endregion Mande Debi

        /// <summary>
        /// Computed on every read from Date through Calendar.MiladiToCalture. JsonIgnore leaves it
        /// out of JSON output, so it is never read back and always follows Date.
        /// </summary>
        [JsonIgnore]
        public string DateSh
        {
            get
            {
                return Calendar.MiladiToCalture(Date);
            }
        }

        public DateTime Modified { get; set; }
        public DateTime D6 { get => Modified; set => Modified = value; }

        public int FishNo { get; set; }
        public int D7 { get => FishNo; set => FishNo = value; }

        public decimal Tax { get; set; }
        public decimal D8 { get => Tax; set => Tax = value; }

        public int TaxHTreeId { get; set; }
        public int D9 { get => TaxHTreeId; set => TaxHTreeId = value; }

        public int AvarezHTreeId { get; set; }
        public int E1 { get => AvarezHTreeId; set => AvarezHTreeId = value; }

        public decimal Avarez { get; set; }
        public decimal E2 { get => Avarez; set => Avarez = value; }

        public int SendPcCount { get; set; }
        public int E3 { get => SendPcCount; set => SendPcCount = value; }

        public ENSource Source { get; set; }
        public ENSource E4 { get => Source; set => Source = value; }

        public string LkSerial { get; set; }
        public string E5 { get => LkSerial; set => LkSerial = value; }

        public string HddSerial { get; set; }
        public string E6 { get => HddSerial; set => HddSerial = value; }

        public int TafsilId { get; set; }
        public int E7 { get => TafsilId; set => TafsilId = value; }

        public Guid TafsilGuid { get; set; } = Guid.Empty;
        public Guid E8 { get => TafsilGuid; set => TafsilGuid = value; }

        public string CpuSerial { get; set; }
        public string E9 { get => CpuSerial; set => CpuSerial = value; }

        public DateTime DateSabt { get; set; }
        public DateTime G1 { get => DateSabt; set => DateSabt = value; }

        /// <summary>
        /// The numeric and string forms are stored separately. Setting AndroidIme does not change
        /// AndroidImeLong, and the reverse holds too.
        /// </summary>
        public long AndroidImeLong { get; set; }
        public string AndroidIme { get; set; }

        /// <summary>
        /// Carries AndroidImeLong as text. The getter formats the long, and the setter parses the
        /// text with Utilities.ParseToLong.
        /// </summary>
        public string G2
        {
            get => AndroidImeLong.ToString();
            set => AndroidImeLong = Utilities.ParseToLong(value);
        }

        public string Ip { get; set; }

        public short DailyFactorNo { get; set; }
        public short G3 { get => DailyFactorNo; set => DailyFactorNo = value; }

        public decimal TotalHazine1 { get; set; }
        public decimal G4 { get => TotalHazine1; set => TotalHazine1 = value; }

        public decimal TotalHazine2 { get; set; }
        public decimal G5 { get => TotalHazine2; set => TotalHazine2 = value; }

        public decimal TotalHazine3 { get; set; }

        public decimal G6 { get => TotalHazine3; set => TotalHazine3 = value; }

        public decimal TotalHazine4 { get; set; }

        public decimal G7 { get => TotalHazine4; set => TotalHazine4 = value; }

        public decimal TotalHazine5 { get; set; }

        public decimal G8 { get => TotalHazine5; set => TotalHazine5 = value; }

        public decimal TotalHazine { get; set; }

        public decimal G9 { get => TotalHazine; set => TotalHazine = value; }

        public int ReferencedId { get; set; }

        public int F6 { get => ReferencedId; set => ReferencedId = value; }

        public decimal AghlamSum { get; set; }

        public decimal F7 { get => AghlamSum; set => AghlamSum = value; }

        public decimal TotalDiscount { get; set; }
        public decimal F8 { get => TotalDiscount; set => TotalDiscount = value; }

        /// <summary>
        /// Always 0, and it has no setter; F9 repeats that same value.
        /// </summary>
        public int PardakhtId => 0;
        public int F9 => PardakhtId;
        public Guid PardakhtGuid { get; set; }
        public Guid H1 { get => PardakhtGuid; set => PardakhtGuid = value; }

        /// <summary>
        /// Reads Pardakht.Sum, or zero when Pardakht is null. It is ignored by both XML and JSON
        /// serialization, so it is recomputed after loading.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public decimal PardakhtSum => Pardakht?.Sum ?? decimal.Zero;

        public int ReceptionId { get; set; }
        public int H3 { get => ReceptionId; set => ReceptionId = value; }

        /// <summary>
        /// Same pattern as PardakhtSum, but for the Reception object. It is zero when Reception is
        /// null.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public decimal ReceptionSum => Reception?.Sum ?? decimal.Zero;

        public decimal BeforeAccount { get; set; }

        public decimal AfterAccount { get; set; }

        /// <summary>
        /// Reads the raw listKala field rather than the Distinct copy, so it can differ from
        /// SumKala's view. A row instance stored twice with Discount 5 adds 10 here, but appears
        /// only once in ListKala.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public decimal DiscountRows => listKala?.Sum(p => p?.Discount ?? decimal.Zero) ?? decimal.Zero;

        public WebPardakht Pardakht { get; set; }
        /// <summary>
        /// A single field backs both Reception and H9. Neither setter copies UserAccId or
        /// UserAccGuid into the new object.
        /// </summary>
        private WebReception reception;
        public WebReception Reception
        {
            get => reception;
            set => reception = value;
        }

        public WebReception H9 { get => reception; set => reception = value; }
        public List<WebGardeshTafsili> SanadArr { get; set; }

        public int FareMoeinId { get; set; }
        public int I2 { get => FareMoeinId; set => FareMoeinId = value; }

        public int FareTafsilId { get; set; }
        public int I3 { get => FareTafsilId; set => FareTafsilId = value; }

        public DateTime DeliveryDate { get; set; }
        public DateTime I4 { get => DeliveryDate; set => DeliveryDate = value; }

        public int DeliveryId { get; set; }
        public int I5 { get => DeliveryId; set => DeliveryId = value; }

        public bool? DeliveryStatus { get; set; }
        public bool? I6 { get => DeliveryStatus; set => DeliveryStatus = value; }

        /// <summary>
        /// Ignored by XML and JSON serialization, so it is empty on any instance rebuilt from those
        /// forms.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public WebCus CusInfo { get; set; }

        public string DeliveryMessage { get; set; }

        public string I7 { get => DeliveryMessage; set => DeliveryMessage = value; }

        public string DeliveryShortMessage { get; set; }

        public string I8 { get => DeliveryShortMessage; set => DeliveryShortMessage = value; }

        /// <summary>
        /// Plain flag, exposed under the alias I9.
        /// </summary>
        public bool IsTemp { get; set; }
        public bool I9 { get => IsTemp; set => IsTemp = value; }

        public Guid FareTafsilGuid { get; set; }
        public Guid w1 { get => FareTafsilGuid; set => FareTafsilGuid = value; }

        public Guid FareMoeinGuid { get; set; }
        public Guid w2 { get => FareMoeinGuid; set => FareMoeinGuid = value; }

        public Guid B1TafsilGuid { get; set; }
        public Guid w3 { get => B1TafsilGuid; set => B1TafsilGuid = value; }

        public Guid B2TafsilGuid { get; set; }
        public Guid W4 { get => B2TafsilGuid; set => B2TafsilGuid = value; }

        public Guid B3TafsilGuid { get; set; }
        public Guid w5 { get => B3TafsilGuid; set => B3TafsilGuid = value; }

        public Guid B4TafsilGuid { get; set; }
        public Guid w6 { get => B4TafsilGuid; set => B4TafsilGuid = value; }

        public Guid B1MoeinGuid { get; set; }
        public Guid w7 { get => B1MoeinGuid; set => B1MoeinGuid = value; }

        public Guid B2MoeinGuid { get; set; }
        public Guid w8 { get => B2MoeinGuid; set => B2MoeinGuid = value; }

        public Guid B3MoeinGuid { get; set; }
        public Guid w9 { get => B3MoeinGuid; set => B3MoeinGuid = value; }

        public Guid B4MoeinGuid { get; set; }
        public Guid w10 { get => B4MoeinGuid; set => B4MoeinGuid = value; }

        public string CustName { get; set; }

        public string w11 { get => CustName; set => CustName = value; }

        public string CustFamily { get; set; }

        public string w12 { get => CustFamily; set => CustFamily = value; }

        public string CustMobile { get; set; }

        public string w13 { get => CustMobile; set => CustMobile = value; }

        public string CustAddress { get; set; }

        public string w14 { get => CustAddress; set => CustAddress = value; }

        public string CustZipCode { get; set; }
        public string w15 { get => CustZipCode; set => CustZipCode = value; }

        public string CustTell { get; set; }
        public string w16 { get => CustTell; set => CustTell = value; }

        public Guid HazineTafsilGuid1 { get; set; }
        public Guid w17 { get => HazineTafsilGuid1; set => HazineTafsilGuid1 = value; }

        public Guid HazineTafsilGuid2 { get; set; }
        public Guid w18 { get => HazineTafsilGuid2; set => HazineTafsilGuid2 = value; }

        public Guid HazineTafsilGuid3 { get; set; }
        public Guid w19 { get => HazineTafsilGuid3; set => HazineTafsilGuid3 = value; }

        public Guid HazineTafsilGuid4 { get; set; }
        public Guid w20 { get => HazineTafsilGuid4; set => HazineTafsilGuid4 = value; }

        public Guid HazineTafsilGuid5 { get; set; }
        public Guid w21 { get => HazineTafsilGuid5; set => HazineTafsilGuid5 = value; }

        public Guid HazineMoeinGuid1 { get; set; }
        public Guid w24 { get => HazineMoeinGuid1; set => HazineMoeinGuid1 = value; }

        public Guid HazineMoeinGuid2 { get; set; }
        public Guid w25 { get => HazineMoeinGuid2; set => HazineMoeinGuid2 = value; }

        public Guid HazineMoeinGuid3 { get; set; }
        public Guid w26 { get => HazineMoeinGuid3; set => HazineMoeinGuid3 = value; }

        public Guid HazineMoeinGuid4 { get; set; }
        public Guid w27 { get => HazineMoeinGuid4; set => HazineMoeinGuid4 = value; }

        public Guid HazineMoeinGuid5 { get; set; }
        public Guid w28 { get => HazineMoeinGuid5; set => HazineMoeinGuid5 = value; }

        public Guid AvarezTafsilGuid { get; set; }
        public Guid w29 { get => AvarezTafsilGuid; set => AvarezTafsilGuid = value; }

        public Guid AvarezMoeinGuid { get; set; }
        public Guid w30 { get => AvarezMoeinGuid; set => AvarezMoeinGuid = value; }

        public Guid TaxTafsilGuid { get; set; }
        public Guid w23 { get => TaxTafsilGuid; set => TaxTafsilGuid = value; }

        public Guid TaxMoeinGuid { get; set; }
        public Guid w32 { get => TaxMoeinGuid; set => TaxMoeinGuid = value; }

        public Guid MoeinGuid { get; set; }
        public Guid w22 { get => MoeinGuid; set => MoeinGuid = value; }

        public PaymentMethod PaymentMethod { get; set; }
        public PaymentMethod w40 { get => PaymentMethod; set => PaymentMethod = value; }
        #region Shared

        /// <summary>
        /// آیا حافظه اشغال شده خالی شده است
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public virtual bool IsDisposed { get; protected set; }

        /// <summary>
        /// Plain lists with no logic attached in this class.
        /// </summary>
        public List<Guid> LinkedFiles { get; set; }
        public List<WebTableRelationShip> LinkedSanad { get; set; }

        #endregion Shared

        #region روابط قطعات

        /// <summary>
        /// A null or empty sequence throws NullReferenceException, which the catch logs through
        /// WebErrorLog and rethrows. Count() walks the sequence before GeneratePackets does, so a
        /// lazy sequence is enumerated twice.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebOrder> item)
        {
            // The monitor is disposed when the method leaves, whether it returns or throws.
            using var m = new PerfMonitor(nameof(GenerateSaveRequest));
            try
            {
                if (item == null || (item?.Count() == 0))
                {
                    throw new NullReferenceException();
                }

                return item?.GeneratePackets(PacketType.Order, (short)OrderActions.SaveRequest);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Same contract as GenerateSaveRequest, with the SaveTempRequest code. A null or empty
        /// list is logged and rethrown as NullReferenceException.
        /// </summary>
        public static List<Packet> GenerateSaveTempRequest(List<WebOrder> lst)
        {
            using var m = new PerfMonitor(nameof(GenerateSaveTempRequest));
            try
            {
                if (lst == null || (lst?.Count() == 0))
                {
                    throw new NullReferenceException();
                }

                return lst.GeneratePackets(PacketType.Order, (short)OrderActions.SaveTempRequest);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a single packet rather than a list. Args[0] is the ReadRequest code as text, and
        /// Args[1] is the ReadOperationEventArgs as text. On receipt, DataReceived parses Args[1]
        /// with Json.FromJson, so both ends rely on index 1 holding that serialized form. Each call
        /// gets a new Guid as uniqueId.
        /// </summary>
        public static Packet GenerateReadRequest(ReadStatus status, bool ChangeReadST, short Top)
        {
            using var m = new PerfMonitor(nameof(GenerateReadRequest));
            try
            {
                var args = new List<string>
                {
                    ((int)OrderActions.ReadRequest).ToString(),
                    new ReadOperationEventArgs
                    {
                        Status = status,
                        ChangeReadST = ChangeReadST,
                        Top= Top
                    }.ToString()
                };
                return new Packet(PacketType.Order, (int)OrderActions.ReadRequest, null, args.ToArray(), uniqueId: Guid.NewGuid());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Wraps one result in a one-element array and hands it to the list overload. HostID lands
        /// in ReferencedId, and an exception from either step is logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(int HostID, Guid guid, DateTime Date, string Shortmessage, string message, bool SaveResultStatus)
        {
            using var m = new PerfMonitor(nameof(GenerateSaveResponse));
            try
            {
                var lst = new SaveResponse
                {
                    ReferencedId= HostID,
                    Guid = guid,
                    Date = Date,
                    Shortmessage = Shortmessage,
                    Message = message,
                    SaveResultStatus = SaveResultStatus
                };
                return GenerateSaveResponse(new SaveResponse[] { lst });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// A null or empty sequence throws NullReferenceException, which is logged and rethrown.
        /// Otherwise every SaveResponse goes through GeneratePackets with the SaveResponse code.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> lst)
        {
            using var m = new PerfMonitor(nameof(GenerateSaveResponse));
            try
            {
                if (lst == null || (lst?.Count() == 0))
                {
                    throw new NullReferenceException();
                }

                return lst?.GeneratePackets(PacketType.Order, (short)OrderActions.SaveResponse);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Has no emptiness check. Null input returns null through ?. instead of throwing, and an
        /// empty sequence goes straight to GeneratePackets.
        /// </summary>
        public static List<Packet> GenerateSaveTempResponse(IEnumerable<SaveResponse> lst)
        {
            using var m = new PerfMonitor(nameof(GenerateSaveTempResponse));
            try
            {
                return lst?.GeneratePackets(PacketType.Order, (short)OrderActions.SaveTempResponse);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// The check before the try throws to the caller without logging. Inside the try, any
        /// failure is logged and null is returned rather than rethrown, so callers must be ready
        /// for a null list.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebOrder> items, bool isSync = false)
        {
            if ((items == null) || items.Count() <= 0)
            {
                throw new NullReferenceException();
            }

            using var m = new PerfMonitor(nameof(GenerateReadResponse));
            try
            {
                if (items == null || items?.Count() == 0)
                {
                    throw new NullReferenceException();
                }

                // Only logs: orders whose HostRefrenced has no usable content are still packed and
                // sent.
                if ((items?.Where(x => x.HostRefrenced.RemoveNoNumbers("").Trim() == "").Any()) == true)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(new Exception($"Order RefrencedId not set data:{items}"));
                }
                return items
                    ?.GeneratePackets(PacketType.Order,
                        (short)OrderActions.ReadResponse,
                        isSync: isSync);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Null input returns null with no logging or performance monitoring. Any other sequence,
        /// empty included, goes to GeneratePackets with the Reset code.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebOrder> orders)
        {
            if (orders == null)
            {
                return null;
            }

            return orders?.GeneratePackets(PacketType.Order,
                (short)OrderActions.Reset);
        }

        #endregion روابط قطعات

        /// <summary>
        /// Members take the values 0 to 7 in declared order (Unknown 0, SaveRequest 1, …
        /// ReadResponse 6, Reset 7). Those integers travel as the packet action code that
        /// DataReceived switches on, so reordering or inserting members changes the wire meaning
        /// for both sides. PersianName attaches a display label to each member.
        /// </summary>
        public enum OrderActions
        {
            [PersianName("نامشخص")]
            Unknown,
            [PersianName("درخواست ذخیره")]
            SaveRequest,
            [PersianName("پاسخ به درخواست ذخیره")]
            SaveResponse,
            [PersianName("درخواست ذخیره موقت")]
            SaveTempRequest,
            [PersianName("پاسخ به درخواست ذخیره موقت")]
            SaveTempResponse,
            [PersianName("درخواست خواندن")]
            ReadRequest,
            [PersianName("سینک")]
            ReadResponse,

            [PersianName("ریست")]
            Reset,
        }

        /// <summary>
        /// A public parameterless constructor, as XmlSerializer requires. With an empty body, the
        /// defaults come from the property initializers: Date is now, and Guid and TafsilGuid are
        /// empty.
        /// </summary>
        public WebOrder()
        {
        }

        /// <summary>
        /// بررسی می شود که اطلاعات داخل کلاس به درستی پر شده است
        /// </summary>
        public virtual ReturnedSaveFuncInfo CheckValidation()
        {
            using var m = new PerfMonitor(nameof(CheckValidation));
            // All failed checks accumulate in this one result rather than stopping at the first,
            // so a caller sees every problem at once.
            var checkValue = new ReturnedSaveFuncInfo();
            try
            {
                // Validation changes the object here: an order without an identity gets a new Guid
                // even if other checks fail.
                if (Guid == Guid.Empty)
                {
                    Guid = Guid.NewGuid();
                }

                if (Date < new DateTime(2010, 1, 1) || Date > new DateTime(2099, 1, 1))
                {
                    checkValue.AddReturnedValue(ReturnedState.Error, "تاریخ وارد شده معتبر نمی باشد " + "Date:" + this.Date.ToString());
                }

                // Counts distinct rows, because ListKala applies Distinct, so stored duplicates do
                // not matter here.
                if (ListKala == null || ListKala?.Count == 0)
                {
                    checkValue.AddReturnedValue(ReturnedState.Error, "عدم امکان ثبت فاکتور فاقد اقلام - وب سرویس ثبت فاکتور");
                }

                // A party is accepted when either a positive TafsilId or a non-empty TafsilGuid is
                // present. Only both missing is an error.
                if (TafsilId <= 0 && TafsilGuid == Guid.Empty)
                {
                    checkValue.AddReturnedValue(ReturnedState.Error, "ردیف شخص انتخاب شده معتبر نمی باشد");
                }

                // Each row is checked on its own, and every failing row adds its own message. Two
                // rows without a depot give two identical depot errors.
                if (ListKala != null)
                {
                    foreach (var i in ListKala)
                    {
                        if (i.DepotId <= 0 && i.DepotGuid == Guid.Empty)
                        {
                            checkValue.AddReturnedValue(ReturnedState.Error, "ردیف انبار انتخاب شده معتبر نمی باشد");
                        }

                        if (i.ProductId <= 0 && i.ProductGuid == Guid.Empty)
                        {
                            checkValue.AddReturnedValue(ReturnedState.Error, "ردیف کالا انتخاب شده معتبر نمی باشد");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are recorded in the result instead of being thrown, so callers must
                // inspect the returned info.
                checkValue.AddReturnedValue(ex);
            }

            return checkValue;
        }

        /// <summary>
        /// A disposed instance throws ObjectDisposedException before the try, so that error reaches
        /// the caller unlogged. Otherwise the packet's action code picks the event to raise.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId,ConnectionData connection)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }

            using var m = new PerfMonitor(nameof(DataReceived));
            try
            {
                switch (pack.PacketActions)
                {
                    // Hands the whole packet to handlers wrapped in ConnectionEventArgs. Decoding
                    // the orders is left to the subscriber.
                    case (int)OrderActions.ReadResponse:
                        var eArg = new ConnectionEventArgs<WebOrder>(pack, connectionUniqueId, connection);
                        await OnReadResponse.RaiseEvent(this, eArg, connection.cancellationToken);
                        break;

                    // Args[1] is expected to hold the JSON written by GenerateReadRequest. The
                    // connection id and connection are attached after parsing because they are not
                    // part of that text.
                    case (int)OrderActions.ReadRequest:
                        var eargsRead = Json.FromJson<ReadOperationEventArgs>(pack.Args[1]);
                        eargsRead.ConnectionUniqueId = connectionUniqueId;
                        eargsRead.Connection = connection;
                        eargsRead.ConnectionUniqueId = connectionUniqueId;
                        await OnReadRequest.RaiseEvent(this, eargsRead, connection.cancellationToken);
                        break;

                    // Save requests are passed on unparsed with their connection, as with
                    // ReadResponse.
                    case (int)OrderActions.SaveRequest:
                        var eArgs = new ConnectionEventArgs<WebOrder>(pack, connectionUniqueId, connection);
                        await OnSaveRequest.RaiseEvent(this, eArgs, connection.cancellationToken);
                        break;

                    case (int)OrderActions.SaveTempRequest:
                        var eArgsT = new ConnectionEventArgs<WebOrder>(pack, connectionUniqueId, connection);
                        await OnSaveTempRequest.RaiseEvent(this, eArgsT, connection.cancellationToken);
                        break;

                    // Save results, plain and temporary, are wrapped in SaveResponseEventArgs for
                    // their handlers.
                    case (int)OrderActions.SaveResponse:
                        var e = new SaveResponseEventArgs(pack, connectionUniqueId,connection);
                        await OnSaveResponse.RaiseEvent(this, e, connection.cancellationToken);
                        break;

                    case (int)OrderActions.SaveTempResponse:
                        var e2 = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                        await OnSaveTempResponse.RaiseEvent(this, e2, connection.cancellationToken);
                        break;
                    // An unrecognised or Unknown code throws NotImplementedException. The general
                    // catch below logs it, so it does not reach the caller.
                    case (int)OrderActions.Unknown:
                    default:
                        throw new NotImplementedException("نوع بسته داده جهت فاکتور به درستی وارد نشده است");

                    // Reset packets are accepted and ignored: no event exists for them here.
                    case (int)OrderActions.Reset:
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation from the connection token propagates to the caller. Every other
                // exception is logged and swallowed, so DataReceived completes normally.
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Serializes the order through ToBytesJson. A failure is logged and then rethrown.
        /// </summary>
        public byte[] ToBytes()
        {
            using var m = new PerfMonitor(nameof(ToBytes));
            try
            {
                return this.ToBytesJson();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// The first switch picks a verb for the action; ANY and unlisted actions leave it empty.
        /// The second switch appends the document kind, Id2 in parentheses and CustomerFullName,
        /// but only for the two listed Document values. For Update, eFactorKharid and Id2 15, the
        /// result is the update verb, the purchase label, "(15) " and the name; a null name adds
        /// nothing.
        /// </summary>
        public string AutoTitle(ENAction act)
        {
            using var m = new PerfMonitor(nameof(AutoTitle));
            try
            {
                string title = "";
                switch (act)
                {
                    case ENAction.PrintOrSend:
                        title = "صدور";
                        break;

                    case ENAction.Update:
                        title = "ویرایش";
                        break;

                    case ENAction.Delete:
                        title = "حذف";
                        break;

                    case ENAction.View:
                        title = "مشاهده";
                        break;

                    case ENAction.LoginUser:
                        title = "ورود کاربر";
                        break;

                    case ENAction.LogoutUser:
                        title = "خروج کاربر";
                        break;

                    case ENAction.ANY:
                        break;
                }

                switch (FactorType)
                {
                    case Document.eFactorForushOrKharid:
                        title += " فاکتور فروش (" + Id2.ToString() + ") " + CustomerFullName;
                        break;

                    case Document.eFactorKharid:
                        title += " فاکتور خرید (" + Id2.ToString() + ") " + CustomerFullName;
                        break;
                }

                return title;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Passes Sum, not TotalSum, to BarcodeCreator, so Avarez and Tax are not part of the
        /// amount handed over. The identifiers, Date and UserAccId go along with it, and the
        /// creator's TotalBarcode result is returned.
        /// </summary>
        public string TotalBarcode(bool BarcodeTotalEnable, string format, string Contorol, double ZaribRial)
        {
            using var m = new PerfMonitor(nameof(TotalBarcode));
            try
            {
                var creator = new
                    BarcodeCreator(format, Contorol, ZaribRial, Id, Id2, Sum, Date, UserAccId, 0);
                return creator.TotalBarcode();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Appends each non-empty customer field to Description as "**" followed by a label and the
        /// value, in a fixed order. Each call appends again, so calling twice duplicates the text.
        /// A null Description simply becomes the appended text.
        /// </summary>
        public void FillDescription()
        {
            using var m = new PerfMonitor();
            try
            {
                if (!string.IsNullOrEmpty(CustName))
                {
                    Description += "**نام:" + CustName;
                }

                if (!string.IsNullOrEmpty(CustFamily))
                {
                    Description += "**نام خانوادگی:" + CustFamily;
                }

                if (!string.IsNullOrEmpty(CustAddress))
                {
                    Description += "**آدرس:" + CustAddress;
                }

                if (!string.IsNullOrEmpty(CustMobile))
                {
                    Description += "**همراه:" + CustMobile;
                }

                if (!string.IsNullOrEmpty(CustTell))
                {
                    Description += "**تلفن:" + CustTell;
                }

                if (!string.IsNullOrEmpty(CustZipCode))
                {
                    Description += "**کدپستی:" + CustZipCode;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Storage behind ListKala and Lk. DiscountRows reads it directly, without Distinct.
        /// </summary>
        private List<WebOrderDetail> listKala;

        /// <summary>
        /// نابود کردن تمام مقدارهای داخل کلاس
        /// </summary>
        public void Dispose()
        {
            try
            {
                // A second call returns at once, so Dispose can be called repeatedly.
                if (IsDisposed)
                {
                    return;
                }

                // The flag is set first so that DataReceived rejects packets from this point on.
                this.IsDisposed = true;
                // Setting the events to null drops the references to subscriber delegates. The
                // checks only skip writing null over null.
                if (this.OnReadRequest != null)
                {
                    this.OnReadRequest = null;
                }

                if (this.OnReadResponse != null)
                {
                    this.OnReadResponse = null;
                }

                if (OnSaveRequest != null)
                {
                    this.OnSaveRequest = null;
                }

                if (OnSaveResponse != null)
                {
                    this.OnSaveResponse = null;
                }

                if (OnSaveTempResponse != null)
                {
                    this.OnSaveTempResponse = null;
                }

                // Goes through the ListKala setter and so clears listKala. Reception and H9 share
                // one field, so they are cleared together. Clearing Pardakht does not touch
                // UserAccId.
                ListKala = null;
                ListKhadamat = null;
                ListSanad = null;
                Pardakht = null;
                H9 = null;
                SanadArr = null;
                Reception = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion Shared
    }
}
