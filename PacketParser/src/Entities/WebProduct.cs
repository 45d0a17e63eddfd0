/*
 * Holds one catalogue item's data (text fields, prices per level, quantities, variant slots,
 * warehouse links and barcodes) and moves it between peers as packets of type WebProduct. Each
 * field has a second short-named property that forwards to the same value, so either name reads
 * and writes one store. The static Generate methods turn guid lists, items or save results into
 * packets tagged with a ProductActions code. On the receiving side, DataReceived reads that code
 * and awaits the matching event, so handlers must be subscribed before packets arrive. Dispose
 * clears handlers and lists and sets IsDisposed, after which DataReceived refuses to run.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using static PacketParser.Entities.WebErrorLog;

namespace PacketParser.Entities
{
    [Serializable()]
    public class WebProduct : Serializable<WebProduct>, IProduct, IProductCompact, IHasGuid, IReceiver, PacketParser.Entities.Interfaces.ISyncFromClient2Server<WebProduct>, SharedPerformanceEntites.Entities.Interfaces.INpDisposable, IDisposable
    {
        #region Properties

        const int ChunckSizeKB = 100;
        /// <summary>
        /// Backing fields for BPercent1 and DiscountPercent; their getters reset out-of-range
        /// values to zero and store the zero, so reading one can change this field.
        /// </summary>
        float _BAZARYABPERCENT = 0;
        float _Discount_Percent = 0;
        /// <summary>
        /// Backing list for Types; it starts null, with no default list, so readers must expect
        /// null until something assigns it.
        /// </summary>
        List<Guid> types;

        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        /// <summary>
        /// A6 has no storage of its own and forwards to Status, so both read true on a new instance
        /// and writing either one changes the other.
        /// </summary>
        [DefaultValue(true)]
        public bool A6
        {
            get { return Status; }
            set { Status = value; }
        }

        /// <summary>
        /// Returns the stored list itself rather than a copy, so a caller that edits the result
        /// edits this item; a null field reads as null and an empty list comes back as is.
        /// </summary>
        public List<Guid> Types
        {
            get
            {
                if (types != null && types.Any() && types.Count(c => c != Guid) == 0)
                {
                    types.Add(Guid);
                }

                return types;
            }
            set
            {
                types = value;
            }
        }

        /// <summary>وزن
        /// </summary>
        public float Weight { get; set; }

        /// <summary>
        /// Like every other letter-and-digit property in this class, C3 holds no storage and
        /// forwards to its long-named partner, here Weight; a value written under one name is read
        /// back under both.
        /// </summary>
        public float C3
        {
            get { return Weight; }
            set { Weight = value; }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue(true)]
        public string T1 { get; set; }

        /// <summary>
        /// T2 through T8 use DefaultValueHandling.Ignore, so Json.NET leaves them out of the output
        /// when they hold null, the default for a string.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string T2 { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string T3 { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string T4 { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string T5 { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string T6 { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string T7 { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string T8 { get; set; }

        public ProductMojodiSt Mojodi { get; set; } = ProductMojodiSt.NamahSotok;

        public ProductMojodiSt C4
        {
            get { return Mojodi; }
            set { Mojodi = value; }
        }

        /// <summary>
        /// The getter accepts only 0 to 100 inclusive. Any other value is replaced by 0 and written
        /// back: set 120 and the read gives 0, and the field now holds 0. Both 0 and 100 are kept.
        /// NaN fails both comparisons and is returned unchanged.
        /// </summary>
        public float BPercent1
        {
            get
            {
                if (_BAZARYABPERCENT < 0 || _BAZARYABPERCENT > 100)
                {
                    _BAZARYABPERCENT = 0;
                }
                return _BAZARYABPERCENT;
            }
            set { _BAZARYABPERCENT = value; }
        }

        public float C5
        {
            get { return BPercent1; }
            set { BPercent1 = value; }
        }

        /// <summary>
        /// Uses the same 0 to 100 rule as BPercent1. For example, setting -5 makes the next read
        /// return 0, and the stored value becomes 0 too.
        /// </summary>
        public float DiscountPercent
        {
            get
            {
                if (_Discount_Percent < 0 || _Discount_Percent > 100)
                {
                    _Discount_Percent = 0;
                }
                return _Discount_Percent;
            }
            set { _Discount_Percent = value; }
        }

        public float C6
        {
            get { return DiscountPercent; }
            set { DiscountPercent = value; }
        }

        /// <summary>
        /// Each new instance gets a fresh Guid at construction. Deserialized data that carries a
        /// Guid overwrites it, and data that lacks one keeps the fresh value. The Types getter
        /// compares against this value.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public Guid D2
        {
            get { return Guid; }
            set { Guid = value; }
        }

        /// <summary>
        /// FullContent and QuickText start as empty strings, not null, so new instances can be
        /// concatenated or measured without a null check.
        /// </summary>
        public string FullContent { get; set; } = "";

        public string D3
        {
            get { return FullContent; }
            set { FullContent = value; }
        }

        public string QuickText { get; set; } = "";

        public string D4
        {
            get { return QuickText; }
            set { QuickText = value; }
        }

        public bool ScaleSt { get; set; }

        public bool D5
        {
            get { return ScaleSt; }
            set { ScaleSt = value; }
        }

        /// <summary>
        /// Backs BPercent2, which clamps out-of-range reads to 0 and stores the 0, the same way
        /// BPercent1 does.
        /// </summary>
        float _BPercent2 = 0;

        public float BPercent2
        {
            get
            {
                if (_BPercent2 < 0 || _BPercent2 > 100)
                {
                    _BPercent2 = 0;
                }
                return _BPercent2;
            }
            set { _BPercent2 = value; }
        }

        public float D6
        {
            get { return BPercent2; }
            set { BPercent2 = value; }
        }

        /// <summary>
        /// Backs BPercent3, which follows the same 0 to 100 reset rule on read.
        /// </summary>
        float _BPercent3 = 0;

        public float BPercent3
        {
            get
            {
                if (_BPercent3 < 0 || _BPercent3 > 100)
                {
                    _BPercent3 = 0;
                }
                return _BPercent3;
            }
            set { _BPercent3 = value; }
        }

        public float D7
        {
            get { return BPercent3; }
            set { BPercent3 = value; }
        }

        float _BPercent4 = 0;

        public float BPercent4
        {
            get
            {
                // The bounds are tested in the opposite order to the other percent getters, but
                // the result is the same: 0 is stored and returned for anything outside 0 to 100.
                if (_BPercent4 > 100 || _BPercent4 < 0)
                {
                    _BPercent4 = 0;
                }
                return _BPercent4;
            }
            set { _BPercent4 = value; }
        }

        public float D8
        {
            get { return BPercent4; }
            set { BPercent4 = value; }
        }

        public long Code { get; set; }

        public long D9
        {
            get { return Code; }
            set { Code = value; }
        }

        /// <summary>
        /// V2Id, V3Id and V4Id go with the matching Qt, Name and Guid properties below to form
        /// three parallel slots. Nothing in this class links the members of a slot, so callers must
        /// keep each slot consistent.
        /// </summary>
        public short V2Id { get; set; }

        public short E1
        {
            get { return V2Id; }
            set { V2Id = value; }
        }

        public short V3Id { get; set; }

        public short E2
        {
            get { return V3Id; }
            set { V3Id = value; }
        }

        public short V4Id { get; set; }

        public short E3
        {
            get { return V4Id; }
            set { V4Id = value; }
        }

        public float V2Qt { get; set; }

        public float E4
        {
            get { return V2Qt; }
            set { V2Qt = value; }
        }

        public float V3Qt { get; set; }

        public float E5
        {
            get { return V3Qt; }
            set { V3Qt = value; }
        }

        public float V4Qt { get; set; }

        public float E6
        {
            get { return V4Qt; }
            set { V4Qt = value; }
        }

        string _v2Name;
        /// <summary>
        /// Never returns null: a null stored value reads as an empty string. V3Name and V4Name have
        /// no such guard and can return null. E7 inherits this guard because it reads through
        /// V2Name.
        /// </summary>
        public string V2Name
        {
            get
            {
                return _v2Name ?? "";
            }
            set
            {
                _v2Name = value;
            }
        }

        public string E7
        {
            get { return V2Name; }
            set { V2Name = value; }
        }

        public string V3Name { get; set; }

        public string E8
        {
            get { return V3Name; }
            set { V3Name = value; }
        }

        public string V4Name { get; set; }

        public string G1
        {
            get { return V4Name; }
            set { V4Name = value; }
        }

        /// <summary>
        /// Keywords, MetaDesc and OtherPics start as empty strings, unlike Name, Description and
        /// Pic, which start null.
        /// </summary>
        public string Keywords { get; set; } = "";

        public string G2
        {
            get { return Keywords; }
            set { Keywords = value; }
        }

        public string MetaDesc { get; set; } = "";

        public string G3
        {
            get { return MetaDesc; }
            set { MetaDesc = value; }
        }

        public string OtherPics { get; set; } = "";

        public string G4
        {
            get { return OtherPics; }
            set { OtherPics = value; }
        }

        public float Score { get; set; }

        public float G5
        {
            get { return Score; }
            set { Score = value; }
        }

        /// <summary>
        /// Id is a separate int with no short alias. It is neither derived from nor kept in step
        /// with IdProduct or Guid.
        /// </summary>
        public int Id { get; set; }

        public string IdProduct { get; set; }

        public string A1
        {
            get { return IdProduct; }
            set { IdProduct = value; }
        }

        public short VahedId { get; set; }

        public short A2
        {
            get { return VahedId; }
            set { VahedId = value; }
        }

        public string Name { get; set; }

        public string A3
        {
            get { return Name; }
            set { Name = value; }
        }

        public string Description { get; set; }

        public string A4
        {
            get { return Description; }
            set { Description = value; }
        }

        public short IdGroup { get; set; }

        public short A5
        {
            get { return IdGroup; }
            set { IdGroup = value; }
        }

        /// <summary>
        /// Buy1 to Buy3 and Sell1 to Sell8 are decimal amounts. Only the Sell values are read by
        /// GetPrice, which picks one of them by price level.
        /// </summary>
        public decimal Buy1 { get; set; }

        public decimal A7
        {
            get { return Buy1; }
            set { Buy1 = value; }
        }

        public decimal Buy2 { get; set; }

        public decimal A8
        {
            get { return Buy2; }
            set { Buy2 = value; }
        }

        public decimal Buy3 { get; set; }

        public decimal A9
        {
            get { return Buy3; }
            set { Buy3 = value; }
        }

        /// <summary>
        /// Sell1 is also what GetPrice returns for any level it does not list, including the Sell1
        /// level itself and any undefined enum value.
        /// </summary>
        public decimal Sell1 { get; set; }

        public decimal B1
        {
            get { return Sell1; }
            set { Sell1 = value; }
        }

        public decimal Sell2 { get; set; }

        public decimal B2
        {
            get { return Sell2; }
            set { Sell2 = value; }
        }

        public decimal Sell3 { get; set; }

        public decimal B3
        {
            get { return Sell3; }
            set { Sell3 = value; }
        }

        public decimal Sell4 { get; set; }

        public decimal B4
        {
            get { return Sell4; }
            set { Sell4 = value; }
        }

        public decimal Sell5 { get; set; }

        public decimal B5
        {
            get { return Sell5; }
            set { Sell5 = value; }
        }

        public decimal Sell6 { get; set; }

        public decimal B6
        {
            get { return Sell6; }
            set { Sell6 = value; }
        }

        public decimal Sell7 { get; set; }

        public decimal B7
        {
            get { return Sell7; }
            set { Sell7 = value; }
        }

        public decimal Sell8 { get; set; }

        public decimal B8
        {
            get { return Sell8; }
            set { Sell8 = value; }
        }

        public string Pic { get; set; }

        public string B9
        {
            get { return Pic; }
            set { Pic = value; }
        }

        public float Height { get; set; }

        public float C1
        {
            get { return Height; }
            set { Height = value; }
        }

        public float Width { get; set; }

        public float C2
        {
            get { return Width; }
            set { Width = value; }
        }

        public string VahedName { get; set; }

        public string C7
        {
            get { return VahedName; }
            set { VahedName = value; }
        }

        public string GroupName { get; set; }

        public string C8
        {
            get { return GroupName; }
            set { GroupName = value; }
        }

        public float Amount { get; set; }

        public float C9
        {
            get { return Amount; }
            set { Amount = value; }
        }

        public bool IsTax { get; set; }

        public bool D1
        {
            get { return IsTax; }
            set { IsTax = value; }
        }

        /// <summary>
        /// TypeGuid and Modified have no short alias, so each is exchanged under this name only.
        /// </summary>
        public Guid TypeGuid { get; set; }

        public DateTime Modified { get; set; }

        /// <summary>
        /// Sell1Qt to Sell8Qt are plain stored floats; GetPrice does not consult them when it picks
        /// a price.
        /// </summary>
        public float Sell1Qt { get; set; }

        public float G6
        {
            get { return Sell1Qt; }
            set { Sell1Qt = value; }
        }

        public float Sell2Qt { get; set; }

        public float G7
        {
            get { return Sell2Qt; }
            set { Sell2Qt = value; }
        }

        public float Sell3Qt { get; set; }

        public float G8
        {
            get { return Sell3Qt; }
            set { Sell3Qt = value; }
        }

        public float Sell4Qt { get; set; }

        public float G9
        {
            get { return Sell4Qt; }
            set { Sell4Qt = value; }
        }

        public float Sell5Qt { get; set; }

        public float F1
        {
            get { return Sell5Qt; }
            set { Sell5Qt = value; }
        }

        public float Sell6Qt { get; set; }

        public float F2
        {
            get { return Sell6Qt; }
            set { Sell6Qt = value; }
        }

        public float Sell7Qt { get; set; }

        public float F3
        {
            get { return Sell7Qt; }
            set { Sell7Qt = value; }
        }

        public float Sell8Qt { get; set; }

        public float F4
        {
            get { return Sell8Qt; }
            set { Sell8Qt = value; }
        }

        public bool Special { get; set; }

        public bool F5
        {
            get { return Special; }
            set { Special = value; }
        }

        /// <summary>
        /// SellSood1 to SellSood8 and SellKasr1 to SellKasr8 are doubles, while the Sell prices are
        /// decimals; no conversion or link between them is made here.
        /// </summary>
        public double SellSood1 { get; set; }

        public double F6
        {
            get { return SellSood1; }
            set { SellSood1 = value; }
        }

        public double SellSood2 { get; set; }

        public double F7
        {
            get { return SellSood2; }
            set { SellSood2 = value; }
        }

        public double SellSood3 { get; set; }

        public double F8
        {
            get { return SellSood3; }
            set { SellSood3 = value; }
        }

        public double SellSood4 { get; set; }

        public double F9
        {
            get { return SellSood4; }
            set { SellSood4 = value; }
        }

        public double SellSood5 { get; set; }

        public double I1
        {
            get { return SellSood5; }
            set { SellSood5 = value; }
        }

        public double SellSood6 { get; set; }

        public double I2
        {
            get { return SellSood6; }
            set { SellSood6 = value; }
        }

        public double SellSood7 { get; set; }

        public double I3
        {
            get { return SellSood7; }
            set { SellSood7 = value; }
        }

        public double SellSood8 { get; set; }

        public double I4
        {
            get { return SellSood8; }
            set { SellSood8 = value; }
        }

        public double SellKasr1 { get; set; }

        public double I5
        {
            get { return SellKasr1; }
            set { SellKasr1 = value; }
        }

        public double SellKasr2 { get; set; }

        public double I6
        {
            get { return SellKasr2; }
            set { SellKasr2 = value; }
        }

        public double SellKasr3 { get; set; }

        double I7
        {
            get { return SellKasr3; }
            set { SellKasr3 = value; }
        }

        public double SellKasr4 { get; set; }

        public double I8
        {
            get { return SellKasr4; }
            set { SellKasr4 = value; }
        }

        public double SellKasr5 { get; set; }

        public double I9
        {
            get { return SellKasr5; }
            set { SellKasr5 = value; }
        }

        public double SellKasr6 { get; set; }

        public double M1
        {
            get { return SellKasr6; }
            set { SellKasr6 = value; }
        }

        public double SellKasr7 { get; set; }

        public double M2
        {
            get { return SellKasr7; }
            set { SellKasr7 = value; }
        }

        public double SellKasr8 { get; set; }

        public double M3
        {
            get { return SellKasr8; }
            set { SellKasr8 = value; }
        }

        public bool IsSerial { get; set; }

        public bool M4
        {
            get { return IsSerial; }
            set { IsSerial = value; }
        }

        public bool IsShenas { get; set; }

        public bool M5
        {
            get { return IsShenas; }
            set { IsShenas = value; }
        }

        public decimal BuyLast { get; set; }

        public decimal M6
        {
            get { return BuyLast; }
            set { BuyLast = value; }
        }

        /// <summary>
        /// Kardex Final Price
        /// </summary>
        public decimal KardexPrice { get; set; }

        public decimal M8
        {
            get { return KardexPrice; }
            set { KardexPrice = value; }
        }

        /// <summary>
        /// Set from the local clock when the object is constructed, so a deserialized item that
        /// carries CreateDate has it overwritten, and one that lacks it gets its construction time.
        /// </summary>
        public DateTime CreateDate { get; set; } = DateTime.Now;

        public DateTime M7
        {
            get { return CreateDate; }
            set { CreateDate = value; }
        }

        public bool AutoSellSt { get; set; }

        public bool M9
        {
            get { return AutoSellSt; }
            set { AutoSellSt = value; }
        }

        /// <summary>
        /// Shared store for PrdAnbarRelation and N1; both properties read and write this one field.
        /// </summary>
        List<WebPrdAnbarRelation> prdAnbarRelation;

        /// <summary>
        /// Each read builds a new list with ToList, so Add or Remove on the result leaves the
        /// stored list alone, but the WebPrdAnbarRelation items are the same objects. The setter
        /// keeps the caller's list itself, so later edits to that list show through. A null field
        /// reads as null.
        /// </summary>
        public List<WebPrdAnbarRelation> PrdAnbarRelation
        {
            get
            {
                var u = prdAnbarRelation;
                if (u == null)
                    return null;
                else
                    return u.ToList();
            }
            set
            {
                prdAnbarRelation = value;
            }
        }

        /// <summary>
        /// Same field and copy-on-read behaviour as PrdAnbarRelation, so the two always return
        /// equal contents.
        /// </summary>
        public List<WebPrdAnbarRelation> N1
        {
            get
            {
                var u = prdAnbarRelation;
                if (u == null)
                    return null;
                else
                    return u.ToList();
            }
            set
            {
                prdAnbarRelation = value;
            }
        }

        /// <summary>
        /// Shared store for PrdBarcode and N2; Dispose clears this field directly.
        /// </summary>
        List<WebBarcode> barcodes;

        /// <summary>
        /// Like PrdAnbarRelation, each read returns a new shallow list over the same WebBarcode
        /// objects, while the setter stores the given list by reference.
        /// </summary>
        public List<WebBarcode> PrdBarcode
        {
            get
            {
                var u = barcodes;
                if (u == null)
                    return null;
                else
                    return u.ToList();
            }
            set
            {
                barcodes = value;
            }
        }

        public List<WebBarcode> N2
        {
            get
            {
                var u = barcodes;
                if (u == null)
                    return null;
                else
                    return u.ToList();
            }
            set
            {
                barcodes = value;
            }
        }

        public Guid GuidGroup { get; set; }

        public Guid o1
        {
            get { return GuidGroup; }
            set { GuidGroup = value; }
        }

        public Guid GuidVahed { get; set; }

        public Guid o2
        {
            get { return GuidVahed; }
            set { GuidVahed = value; }
        }

        public Guid V2Guid { get; set; }

        public Guid o3
        {
            get { return V2Guid; }
            set { V2Guid = value; }
        }

        public Guid V3Guid { get; set; }

        public Guid o4
        {
            get { return V3Guid; }
            set { V3Guid = value; }
        }

        /// <summary>
        /// ImageListData has no alias and no default, so it stays null until it is assigned.
        /// </summary>
        public List<string> ImageListData { get; set; }
        public Guid V4Guid { get; set; }

        public Guid o5
        {
            get { return V4Guid; }
            set { V4Guid = value; }
        }

        public ServerStatusForClient ServerStatus { get; set; }

        public ServerStatusForClient o6
        {
            get { return ServerStatus; }
            set { ServerStatus = value; }
        }

        public DateTime ResetTime { get; set; }

        public DateTime o7
        {
            get { return ResetTime; }
            set { ResetTime = value; }
        }

        public string Tags { get; set; }

        public string o8
        {
            get { return Tags; }
            set { Tags = value; }
        }

        /// <summary>
        /// Handlers return Task so DataReceived can await each one with the connection's
        /// cancellation token. Each event serves one action code, except that ReadResponse packets
        /// go to OnSync or OnReadResponse depending on pack.IsSynced.
        /// </summary>
        public event Func<object, ConnectionEventArgs<ProductReadEventArgs>, Task> OnReadRequest;

        public event Func<object, ConnectionEventArgs<WebProduct>, Task> OnReadResponse;

        public event Func<object, ConnectionEventArgs<WebProduct>, Task> OnSaveRequest;

        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        public event Func<object, ConnectionEventArgs<WebProduct>, Task> OnSync;

        /// <summary>
        /// Raised for DeleteRequest packets; the handler receives the packet wrapped as
        /// ConnectionEventArgs&lt;Guid&gt;.
        /// </summary>
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeletedRequest;

        #endregion Properties

        #region Methods

        /// <summary>
        /// Builds one packet. Its args hold the ReadRequest code as text first and, second, a JSON
        /// array with exactly one ProductReadEventArgs. DataReceived parses Args[1] back as
        /// List&lt;ProductReadEventArgs&gt;, so the sender and the receiver depend on this order.
        /// Null guid lists and a null date pass through as they are, and no empty check is made.
        /// </summary>
        public static PacketParser.Packet GenerateReadRequest(List<Guid> ProductGuids, DateTime? modified = null, List<Guid> GroupGuids = null)
        {
            using (var mmonitor = new PerfMonitor(nameof(GenerateReadRequest)))
            {
                try
                {
                    var arg2 = new List<ProductReadEventArgs>
                    {
                        new ProductReadEventArgs
                        {
                            Modified =modified,
                            ProductGuids = ProductGuids,
                            GroupGuids=GroupGuids
                        }
                    };
                    List<string> arg = new List<string>
                    {
                        ((short)ProductActions.ReadRequest).ToString()
                    };
                    arg.Add(JsonConvert.SerializeObject(arg2));

                    return new Packet(PacketType.WebProduct, (short)ProductActions.ReadRequest, args: arg.ToArray());
                }
                catch (Exception ex)
                {
                    // The exception is logged and then rethrown, so the caller still sees the
                    // failure.
                    ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Splits items into packets through the shared GeneratePackets extension, tagged with
        /// partitionId and the isSync flag. On receipt, DataReceived routes ReadResponse packets by
        /// pack.IsSynced.
        /// </summary>
        public static List<PacketParser.Packet> GenerateReadResponse(IEnumerable<WebProduct> items, int partitionId, bool isSync = false)
        {
            // Null or empty input throws here, before the try, so this exception reaches the
            // caller rather than becoming a null result. Count() walks the sequence, and
            // GeneratePackets may walk it again.
            if (items == null || items.Count() <= 0)
                throw new NullReferenceException();
            using (var mmonitor = new PerfMonitor(nameof(GenerateReadResponse)))
            {
                try
                {
                    if (items == null || (items != null && items.Count() == 0))
                    {
                        throw new NullReferenceException("جنریت لیست تهی در  Webproduct readresponse");
                    }
                    return items?.GeneratePackets(PacketType.WebProduct, (short)ProductActions.ReadResponse, isSync: isSync, partition: partitionId);
                }
                catch (Exception exc)
                {
                    // Unlike the other generators, a failure past the guard is logged and turned
                    // into a null return, so callers must check for null.
                    ErrorLogInstance.StartLog(exc);
                    return null;
                }
            }
        }

        /// <summary>
        /// Packs only product guids under the DeleteRequest code. A receiving DataReceived raises
        /// OnDeletedRequest with ConnectionEventArgs&lt;Guid&gt;.
        /// </summary>
        public static List<PacketParser.Packet> GenerateDeleteRequest(IEnumerable<Guid> products, int partitionId)
        {
            using (var mmonitor = new PerfMonitor(nameof(GenerateDeleteRequest)))
            {
                try
                {
                    // A null or empty sequence raises NullReferenceException, which the catch
                    // below logs and rethrows.
                    if (products == null || (products != null && products.Count() == 0))
                    {
                        throw new NullReferenceException();
                    }
                    return products?.GeneratePackets(PacketType.WebProduct, (short)ProductActions.DeleteRequest, partition: partitionId);
                }
                catch (Exception exc)
                {
                    ErrorLogInstance.StartLog(exc);
                    throw;
                }
            }
        }
        /// <summary>
        /// Same as the guid overload, except that whole WebProduct objects are packed under the
        /// DeleteRequest code; null or empty input is logged and rethrown the same way.
        /// </summary>
        public static List<PacketParser.Packet> GenerateDeleteRequest(IEnumerable<WebProduct> products, int partitionId)
        {
            using (var mmonitor = new PerfMonitor(nameof(GenerateDeleteRequest)))
            {
                try
                {
                    if (products == null || (products != null && products.Count() == 0))
                    {
                        throw new NullReferenceException();
                    }
                    return products?.GeneratePackets(PacketType.WebProduct, (short)ProductActions.DeleteRequest, partition: partitionId);
                }
                catch (Exception exc)
                {
                    ErrorLogInstance.StartLog(exc);
                    throw;
                }
            }
        }
        /// <summary>
        /// Packs items under SaveRequest; a receiving DataReceived raises OnSaveRequest. Empty or
        /// null input is logged and rethrown.
        /// </summary>
        public static List<PacketParser.Packet> GenerateSaveRequest(IEnumerable<WebProduct> products, int partitionId)
        {
            using (var mmonitor = new PerfMonitor(nameof(GenerateSaveRequest)))
            {
                try
                {
                    if (products == null || (products != null && products.Count() == 0))
                    {
                        throw new NullReferenceException();
                    }
                    return products?.GeneratePackets(PacketType.WebProduct, (short)ProductActions.SaveRequest, partition: partitionId);
                }
                catch (Exception exc)
                {
                    ErrorLogInstance.StartLog(exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Save results always go out on partition 0, whatever partition the request came from, and
        /// a receiving DataReceived raises OnSaveResponse.
        /// </summary>
        public static List<PacketParser.Packet> GenerateSaveResponse(IEnumerable<PacketParser.EventArgs.SaveResponse> responses)
        {
            using (var mmonitor = new PerfMonitor(nameof(GenerateSaveResponse)))
            {
                try
                {
                    if (responses == null || (responses != null && responses.Count() == 0))
                    {
                        throw new NullReferenceException();
                    }
                    return responses?.GeneratePackets(PacketType.WebProduct, (short)ProductActions.SaveResponse, partition: 0);
                }
                catch (Exception exc)
                {
                    ErrorLogInstance.StartLog(exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// There is no empty check here. A null sequence yields null through the ?. operator, and
        /// an exception is logged and also yields null. No partition is passed, so GeneratePackets
        /// uses its optional default.
        /// </summary>
        public static List<PacketParser.Packet> GenerateReset(IEnumerable<WebProduct> products)
        {
            using (var mmonitor = new PerfMonitor(nameof(GenerateReset)))
            {
                try
                {
                    return products?.GeneratePackets(PacketType.WebProduct, (short)ProductActions.Reset);
                }
                catch (Exception exc)
                {
                    ErrorLogInstance.StartLog(exc);
                }
            }
            return null;
        }

        /// <summary>
        /// Handles one incoming packet. The action code selects an event, a ConnectionEventArgs is
        /// built from the packet and connection, and the handler is awaited with
        /// connection.cancellationToken. If the selected event has no subscribers, the packet is
        /// ignored.
        /// </summary>
        public async Task DataReceived(PacketParser.Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // A call after Dispose throws before any handler runs; by then Dispose has already
            // cleared the handlers.
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (var monitor = new PerfMonitor(nameof(DataReceived)))
            {
                try
                {
                    // An action code outside the listed cases matches no branch and does nothing.
                    // Reset is accepted but also does nothing here.
                    switch ((ProductActions)pack.PacketActions)
                    {
                        case ProductActions.SaveRequest:
                            if (OnSaveRequest == null)
                            {
                                break;
                            }
                            ConnectionEventArgs<WebProduct> arg1 = new ConnectionEventArgs<WebProduct>(pack, connectionUniqueId, connection);
                            await OnSaveRequest.RaiseEvent(this, arg1, connection.cancellationToken);
                            break;
                        case ProductActions.SaveResponse:
                            if (OnSaveResponse == null)
                            {
                                break;
                            }
                            SaveResponseEventArgs arg2 = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await OnSaveResponse.RaiseEvent<SaveResponseEventArgs>(this, arg2, connection.cancellationToken);
                            break;
                        case ProductActions.ReadRequest:
                            if (OnReadRequest == null)
                            {
                                break;
                            }
                            ConnectionEventArgs<ProductReadEventArgs> arg3 = new ConnectionEventArgs<ProductReadEventArgs>(pack, connectionUniqueId, connection);
                            // Args[1] carries the JSON array written by GenerateReadRequest, and
                            // it replaces whatever ConnectionData the constructor produced.
                            arg3.ConnectionData = PacketParser.Json.FromJson<List<ProductReadEventArgs>>(pack.Args[1]);
                            await OnReadRequest.RaiseEvent(this, arg3, connection.cancellationToken);
                            break;
                        case ProductActions.ReadResponse:
                            // The branch goes on when either handler exists, then invokes only one
                            // of them, chosen by pack.IsSynced.
                            if (OnReadResponse == null && OnSync == null)
                            {
                                break;
                            }
                            var arg = new ConnectionEventArgs<WebProduct>(pack, connectionUniqueId, connection);
                            // This inner catch takes every exception, including
                            // OperationCanceledException, so a failed or cancelled handler is
                            // logged and the packet is dropped instead of being passed up.
                            try
                            {
                                if (pack.IsSynced)
                                {
                                    await OnSync.RaiseEvent(this, arg, connection.cancellationToken);
                                }
                                else
                                {
                                    await OnReadResponse.RaiseEvent(this, arg, connection.cancellationToken);
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorLogInstance.StartLog(ex);
                                break;
                            }
                            break;
                        case ProductActions.DeleteRequest:
                            if (OnDeletedRequest == null)
                            {
                                break;
                            }
                            var arg4 = new ConnectionEventArgs<Guid>(pack, connectionUniqueId, connection);
                            // As with ReadResponse, any exception from the delete handler,
                            // cancellation included, is logged here and goes no further.
                            try
                            {
                                await OnDeletedRequest.RaiseEvent(this, arg4, connection.cancellationToken);
                            }
                            catch (Exception ex)
                            {
                                ErrorLogInstance.StartLog(ex);
                                break;
                            }
                            break;
                        case ProductActions.Reset:
                            break;
                    }
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    ErrorLogInstance.StartLog(e);
                }
            }
        }

        /// <summary>
        /// The method is not async, so the NotSupportedException is thrown at the call itself
        /// rather than placed inside a returned Task.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Like SetDeliveryAsync, this throws synchronously on every call and never returns a Task.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new NotSupportedException();
        }

        #endregion Methods

        /// <summary>
        /// Joins the fields with spaces, using two spaces after IdProduct, and adds a trailing
        /// space; null parts add nothing. For example, Name "Pen", IdProduct "12" and everything
        /// else null give "Pen  12" followed by ten spaces. It is neither serialized to JSON nor to
        /// XML.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [XmlIgnore]
        public string FullTextIndexOnAllFields => Name + " " + Description + " " + IdProduct + "  " + T1 + " " + T2 + " " + T3 + " " + T4 + " " + T5 + " " + T6 + " " + T7 + " " + T8 + " ";

        /// <summary>
        /// Name and IdProduct joined by one space; a null Name gives a leading space and a null
        /// IdProduct a trailing one.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [XmlIgnore]
        public string FullTextIndexOnNameAndCodeFields => Name + " " + IdProduct;

        /// <summary>
        /// OrderPoint is kept only in memory: both JSON and XML serialization skip it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [XmlIgnore]
        public float OrderPoint { get; set; }

        /// <summary>
        /// The eight TechnicalInfoTitle properties have no short aliases and are serialized under
        /// these names only.
        /// </summary>
        public string TechnicalInfoTitle1 { get; set; }

        public string TechnicalInfoTitle2 { get; set; }

        public string TechnicalInfoTitle3 { get; set; }

        public string TechnicalInfoTitle4 { get; set; }

        public string TechnicalInfoTitle5 { get; set; }

        public string TechnicalInfoTitle6 { get; set; }

        public string TechnicalInfoTitle7 { get; set; }

        public string TechnicalInfoTitle8 { get; set; }

        /// <summary>
        /// Set by Dispose and checked by DataReceived; the protected setter lets derived types set
        /// it while outside code can only read it.
        /// </summary>
        [XmlIgnore()]
        [JsonIgnore()]
        public virtual bool IsDisposed { get; protected set; }

        /// <summary>
        /// The delivery fields are ignored by Json.NET, so they stay local and are not carried in
        /// packets.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DeliveryMessage { get; set; } = "";

        [Newtonsoft.Json.JsonIgnore]
        public string DeliveryShortMessage { get; set; } = "";

        [JsonIgnore()]
        public DateTime DeliveryDate { get; set; }

        [JsonIgnore()]
        public int DeliveryId { get; set; }

        [JsonIgnore()]
        public string HostRefrenced { get; set; } = "";

        /// <summary>
        /// Maps a price level to one of the eight Sell amounts. Sell2 through Sell8 match their own
        /// property, and every other value falls to Sell1, so GetPrice(EnPriceType.Sell5) returns
        /// Sell5 and an undefined level returns Sell1.
        /// </summary>
        public decimal GetPrice(EnPriceType level)
        {
            switch (level)
            {
                case EnPriceType.Sell2:
                    return Sell2;
                case EnPriceType.Sell3:
                    return Sell3;
                case EnPriceType.Sell4:
                    return Sell4;
                case EnPriceType.Sell5:
                    return Sell5;
                case EnPriceType.Sell6:
                    return Sell6;
                case EnPriceType.Sell7:
                    return Sell7;
                case EnPriceType.Sell8:
                    return Sell8;
                default:
                    return Sell1;
            }
        }
        #region Dispose

        /// <summary>
        /// Can be called more than once: after the first call it returns at once. An exception
        /// during cleanup is logged, not thrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                // The flag is set before anything is cleared, so a repeat call returns at once and
                // DataReceived throws ObjectDisposedException from now on.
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
                // PrdAnbarRelation and Types are cleared through their setters and barcodes
                // through its field; each drops the stored list, so later reads return null.
                PrdAnbarRelation = null;
                barcodes = null;
                Types = null;
            }
            catch (Exception exc)
            {
                ErrorLogInstance.StartLog(exc);
            }
        }

        #endregion Dispose
    }
}
