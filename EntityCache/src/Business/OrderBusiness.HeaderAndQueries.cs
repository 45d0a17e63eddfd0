using static PacketParser.Entities.WebErrorLog;
using EntityCache.Entities;
using Newtonsoft.Json;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using EntityCache.Business.Accounting;
using EntityCache.Business.OrderDepot;
using EntityCache.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Business
{
    public partial class OrderBusiness : Serializable<OrderBusiness>, IOrder,IHasGuid, IEntityCache, IDisposable, ISanadBusiness, IChangeIntegrity
    {
        public int Id2
        {
            get
            {
                int Line = 0;
                using PerfMonitor monitor = new PerfMonitor();
                try
                {
                    Line = 1;
                    if (_Id2 <= 0)
                    {
                        Line = 2;
                        _Id2 = AsyncContext.Run(()=>NextId2Async(FactorType));
                        Line = 3;
                        return _Id2;
                    }

                    var orderGuid = Id2ToGuid(_Id2, FactorType);
                    Line = 4;
                    if (orderGuid == Guid.Empty || orderGuid == Guid)
                        return _Id2;
                    Line = 5;
                    _Id2 = AsyncContext.Run(()=>NextId2Async(FactorType));
                    Line = 6;
                    return _Id2;
                }
                catch (ThreadAbortException)
                {
                    return 0;
                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex, $" The Error Line IS :{Line}");
                    return _Id2;
                }
            }
            set => _Id2 = value;
        }

        public Guid Guid
        {
            get
            {
                if (_guid == Guid.Empty)
                {
                    _guid = Guid.NewGuid();
                    AsyncContext.Run(() => ClsCache.StaticCache.CacheRepository.IOrder.Add2CacheAsync(this));
                }
                return _guid;
            }
            set => _guid = value;
        }

        public DateTime Modified { get; set; }

        public decimal AfterAccount
        {
            get;
            set;
        }

        public Guid AghsatGuid
        {
            get;
            set;
        }

        public string AndroidIme
        {
            get => AndroidImeLong.ToString();
            set => AndroidImeLong = value.ParseToLong();
        }

        public long AndroidImeLong
        {
            get;
            set;
        }

        public decimal Avarez => ListKala?.Sum(p => p?.Avarez) ?? decimal.Zero;

        public string BarnameNo
        {
            get => _barnameNo;
            set => _barnameNo = value.FixString();
        }

        public string BazaryabFullName
        {
            get => _bazaryabFullName;
            set => _bazaryabFullName = value.FixString();
        }

        public decimal BeforeAccount
        {
            get;
            set;
        }

        public string CpuSerial
        {
            get => _cpuSerial;
            set => _cpuSerial = value.FixString();
        }

        [JsonIgnore]
        public decimal B3 => ListKala?.Sum(x => x.VisitorPrice3) ?? decimal.Zero;
        [JsonIgnore]
        public decimal B4 => ListKala?.Sum(x => x.VisitorPrice4) ?? decimal.Zero;

        public Guid B1MoeinGuid { get; set; }

        public Guid B2MoeinGuid { get; set; }

        public Guid B3MoeinGuid { get; set; }

        public Guid B4MoeinGuid { get; set; }

        public Guid AvarezTafsilGuid{ get; set; }
        public Guid AvarezMoeinGuid{ get; set; }

        public Guid TaxTafsilGuid{ get; set; }
        public Guid TaxMoeinGuid { get; set; }

        [JsonIgnore]
        public string CustomerFullName => CusInfo?.FullName ?? "";

        public DateTime Date
        {
            get
            {
                if (_ChangeDate) return _Date;
                return DateTime.Now;
            }
            set
            {
                _ChangeDate = true;
                _Date = value;
                if (Reception != null)
                    Reception.Date = _Date.AddSeconds(1);
                if (Pardakht != null)
                    Pardakht.Date = _Date.AddSeconds(1);
            }
        }

        public void UpdateBeforeAccount()
        {
            using PerfMonitor monitor = new PerfMonitor();

            int line = 0;
            try
            {
                line = 1;
                if (OldOrder == null || OldOrder.Sum <= decimal.Zero || (OldOrder?.IsTemp??true))
                {
                    line = 2;
                    BeforeAccount =Tafsil?.Account ?? decimal.Zero;
                    line = 3;
                }

                line = 4;
                 AfterAccount = BeforeAccount + Rem;

            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex, $"Line:{line}");
            }
        }

        public DateTime DateSabt { get; set; }
        [JsonIgnore]
        [global::System.Xml.Serialization.XmlIgnore]
        public string DateSh => Calendar.MiladiToShamsi(Date);
        public string Description
        {
            get => _description;
            set => _description =  value.FixString();
        }

        public decimal Discount
        {
            get => _discount;
            set 
            { 
                _discount = value;
                OnSumChanged?.RaiseEvent(this, new EventArgs());
            }
        }

        public decimal DiscountRows => ListDetModels?.Sum(p => p?.Discount) ?? decimal.Zero;

        public Document FactorType { get; set; }

        public short DailyFactorNo
        {
            get;
            set;
        }


        public Guid HazineTafsilGuid1
        {
            get;
            set;
        }
        public Guid HazineTafsilGuid2
        {
            get;
            set;
        }
        public Guid HazineTafsilGuid3
        {
            get;
            set;
        }
        public Guid HazineTafsilGuid4
        {
            get;
            set;
        }
        public Guid HazineTafsilGuid5
        {
            get;
            set;
        }

        public Guid HazineMoeinGuid1
        {
            get;
            set;
        }
        public Guid HazineMoeinGuid2
        {
            get;
            set;
        }
        public Guid HazineMoeinGuid3
        {
            get;
            set;
        }
        public Guid HazineMoeinGuid4
        {
            get;
            set;
        }
        public Guid HazineMoeinGuid5
        {
            get;
            set;
        }
        public string HddSerial
        {
            get => _hddSerial ?? "";
            set => _hddSerial = value?.FixString() ?? "";
        }


        public Guid TafsilGuid
        {
            get => _tafsilGuid;
            set
            {
                if (value != Guid.Empty && _tafsilGuid != value)
                {
                    var cusInfo = CusBusiness.Get(value);

                    PriceType = cusInfo?.DefPrice ?? EnPriceType.Price1;

                    var temp = cusInfo?.VisitorGuid ?? B1TafsilGuid;
                    if (temp != Guid.Empty)
                        B1TafsilGuid = temp;

                    temp = CusBusiness.Get(value)?.SupervisorGuid ?? B2TafsilGuid;
                    if (temp != Guid.Empty)
                        B2TafsilGuid = temp;

                }
                _tafsilGuid = value;

                if (Reception != null)
                    Reception.TafsilGuid = value;
                if (Pardakht != null)
                    Pardakht.TafsilGuid = value;

                if (MoeinGuid == Guid.Empty)
                    switch (FactorType)
                    {
                        case Document.FaktorForooshSadeh:
                        case Document.FaktorForooshNaghd:
                        case Document.FaktorHavalehKharid:
                            MoeinGuid = Tafsil?.TafsilLevel?.MoeinSellGuid ?? Guid.Empty;
                            break;
                        case Document.FaktorBarAvardi:
                            MoeinGuid = Tafsil?.TafsilLevel?.MoeinBackBuyGuid ?? Guid.Empty;
                            break;
                        case Document.FaktorBarGasht:
                            MoeinGuid = Tafsil?.TafsilLevel?.MoeinBackSellGuid ?? Guid.Empty;
                            break;

                        default:
                            MoeinGuid = Tafsil?.TafsilLevel?.MoeinBuyGuid ?? Guid.Empty;
                            break;
                    }
            }
        }



        public string Ip
        {
            get => _ip;
            set => _ip = value.FixString();
        }

        [JsonIgnore]
#if !(OuterOrder)
        [global::System.Xml.Serialization.XmlIgnore]
#endif      
        public decimal Keraye
        {
            get => keraye;
            set
            {
                keraye = value;
                OnSumChanged?.RaiseEvent(this, new EventArgs());
            }
        }

        public Guid MoeinGuid
        {
            get; set;
        }

        [JsonIgnore]
        [global::System.Xml.Serialization.XmlIgnore]
        public MoeinBusiness Moein => MoeinBusiness.Get(MoeinGuid);



        public Guid FareMoeinGuid { get; set; }
        public Guid FareTafsilGuid { get; set; }


        public string LkSerial
        {
            get => _lkSerial;
            set =>_lkSerial = value.FixString();
        }

        public Guid PardakhtGuid
        {
            get
            {
                if (FactorType != Document.KharidVaDarayi && FactorType != Document.FaktorBarGasht)
                    return Guid.Empty;
                if (_pardakht != null)
                    _pardakhtGuid = _pardakht.Guid;
                return _pardakhtGuid;
            }
            set
            {
                _pardakhtGuid = value;
                _pardakht = null;
            }
        }

        [JsonIgnore]
#if !(OuterOrder)
        [global::System.Xml.Serialization.XmlIgnore]
#endif
        public decimal PardakhtSum => Pardakht?.Sum ?? decimal.Zero;

        public void SetPriceType(EnPriceType price)
        {
            PriceType = price;
            if (ListKala?.Count > 0)
                foreach (var item in ListKala)
                {
                        item?.SetPriceType(price);
                }
        }

        public EnPriceType PriceType { get; set; }

        public short PrintCount
        {
            get;
            set;
        }

        public DateTime? PrintDate
        {
            get;
            set;
        }

        public Guid ReceptionGuid
        {
            get
            {
                if (FactorType != Document.FaktorForooshSadeh && FactorType != Document.FaktorBarAvardi && FactorType != Document.OrderSell)
                    return Guid.Empty;
                if (_reception != null)
                    _receptionGuid = _reception.Guid;
                return _receptionGuid;
            }
            set
            {
                _receptionGuid = value;
                _reception = null;
            }
        }


        public int ReceptionId
        {
            get;
            set;
        }

        public string HostRefrenced
        {
            get => _hostRefrenced;
            set => _hostRefrenced = value.FixString();
        }

        [JsonIgnore]
#if !(OuterOrder)
        [global::System.Xml.Serialization.XmlIgnore]
#endif
        public decimal ReceptionSum => Reception?.Sum ?? decimal.Zero;

        public int SanadNo
        {
            get;
            set;
        }

        public SanadSt SanadSt
        {
            get
            {
                if (_sanadSt == SanadSt.None)
                    _sanadSt = SanadSt.Modified;
                return _sanadSt;
            }
            set => _sanadSt = value;
        }


        public int TasvieDay
        {
            get;
            set;
        }
        public DateTime DeliveryDate
        {
            get;
            set;
        }
        public int DeliveryId
        {
            get;
            set;
        }

        private string _deliveryMessage;
        public string DeliveryMessage
        {
            get => _deliveryMessage;
            set => _deliveryMessage = value.FixString();
        }
        public  ServerStatusForClient ServerStatus{ get; set; }

        private string _deliveryShortMessage;
        public string DeliveryShortMessage
        {
            get => _deliveryShortMessage;
            set => _deliveryShortMessage = value.FixString();
        }



        public bool IsTemp
        {
            get => _isTemp || ServerStatus == ServerStatusForClient.Payed || ServerStatus == ServerStatusForClient.ConfirmPardakht;
            set
            {
                using PerfMonitor monitor = new PerfMonitor();

                try
                {
                    _isTemp = value;
                    if (Reception != null)
                        Reception.IsTemp = value;
                    if (Pardakht != null)
                        Pardakht.IsTemp = value;
                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public string CustName { get; set; }
        public string CustFamily { get; set; }
        public string CustMobile { get; set; }
        public string CustAddress { get; set; }
        public string CustZipCode { get; set; }
        public string CustTell { get; set; }

        public PaymentMethod PaymentMethod
        {
            get;
            set;
        }

        public EntityChangeSt ChangeStatus { get; set; }

        public string DiscountString
        {
            get => Math.Round(Discount, 4).ToString("N0");
            set => Discount = decimal.TryParse(value, out var d) ? d : decimal.Zero;
        }
        [JsonIgnore]
        [global::System.Xml.Serialization.XmlIgnore]
        public float DiscountPercent
        {
            get
            {
                try
                {
                    if (SumKala + SumKhadamat <= decimal.Zero) return 0;
                    return (float) Math.Round(100 * Discount / (SumKala + SumKhadamat), 3);
                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex);
                }

                return 0;
            }
            set => Discount = Math.Round((SumKala + SumKhadamat) * (decimal) value / 100, 0);
        }
        [JsonIgnore]
        public string DiscountPercentString
        {
            get => Math.Round(DiscountPercent, 4).ToString().Replace(".", "/");
            set => DiscountPercent = value.ParseTofloat(0, 3);
        }
        [JsonIgnore]
        [global::System.Xml.Serialization.XmlIgnore]
        public IReadOnlyCollection<OrderDetailBusiness> ListValidKala => ListKala;

        public static Guid Id2ToGuid(int id2, Document factorType)=> AsyncContext.Run(()=>ClsCache.StaticCache.CacheRepository.IOrder.GetById2Async(id2,factorType));

        public async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

            using PerfMonitor monitor = new PerfMonitor();

            bool autoCommit = string.IsNullOrEmpty(tranName);
            if (autoCommit)
                tranName = Guid.NewGuid().ToString();
            try
            {
                try
                {
                    if (autoCommit)
                        await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                    ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IOrder.RemoveAllAsync(tryCount, tranName));
                }
                catch (Exception exception)
                {
                    if (autoCommit)
                        ErrorLogInstance.StartLog(exception);
                    ret.AddReturnedValue(exception);
                }

            }
            finally
            {
                if (autoCommit)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));

                }
            }
            return ret;
        }


#region Get , Add , Update , Remove

        public static OrderBusiness Get(Guid guid, bool fromDatabase=false)
        {
            return AsyncContext.Run(() => GetAsync(guid, fromDatabase));
        }

        public static Task<OrderBusiness> GetAsync(Guid guid, bool fromDatabase = false)
        {
            return fromDatabase? ClsCache.StaticCache.CacheRepository.IOrder.GetFromDbAsync(guid) : ClsCache.StaticCache.CacheRepository.IOrder.GetAsync(guid);
        }

        public static Task<OrderReportBusiness> GetReportAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IOrder.GetReportAsync(guid);
        }
        
        public static Task<OrderBusiness> GetAsyncByReceptionGuid(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IOrder.GetAsyncByReceptionGuidAsync(guid);
        }

        public static Task<OrderBusiness> GetAsyncByPardakhtGuid(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IOrder.GetAsyncByPardakhtGuidAsync(guid);
        }
        public OrderDepot.OrderDetModel Get(Guid prdGuid, decimal unitPrice, Guid? typeGuid=null, double? quantity=null)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                var model = _listDetModels?.FirstOrDefault(p =>
                    p != null && p.IsKala && p.orderDetBusiness.ProductGuid == prdGuid && (unitPrice == decimal.Zero || p.UnitPrice == unitPrice)
                                                        && (!typeGuid.HasValue || p.orderDetBusiness.TypeGuid == typeGuid));
                if (model == null) model = AddDet(true, prdGuid);

                if (model.UnitPrice != unitPrice && unitPrice > decimal.Zero)
                    model.UnitPrice = unitPrice;
                if (quantity.HasValue)
                    model.Quantity += quantity.Value;

                return model;
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        public static List<OrderReportBusiness> GetAll(
         Document? factorType = null, Guid? tafsilGuid = null ,Guid? moeinGuid=null,
            DateTime? date1 = null, DateTime? date2 = null, bool? isSent = null,decimal? sum1=null, decimal? sum2=null,
          decimal? discount1=null,decimal? discount2=null,string desc =null,bool?isTemp=null)
        {
            return AsyncContext.Run(()=> GetAllAsync(factorType, tafsilGuid, moeinGuid, date1, date2, isSent, sum1, sum2,discount1,discount2,desc,isTemp));
        }
        public static Task<List<OrderReportBusiness>> GetAllAsync(
            Document? factorType = null,  Guid? tafsilGuid = null, Guid? moeinGuid = null,
            DateTime? date1 = null, DateTime? date2 = null, bool? isSent = null, decimal? sum1 = null, decimal? sum2 = null,
            decimal? discount1 = null, decimal? discount2 = null, string desc = null, bool? isTemp = null)
        {
            return ClsCache.StaticCache.CacheRepository.IOrder.GetAllAsync(factorType,tafsilGuid, moeinGuid, date1, date2, isSent, sum1, sum2,discount1,discount2 ,desc, isTemp);
        }
        public static Task<int> NextId2Async(Document factorType)
        {
            return ClsCache.StaticCache.CacheRepository.IOrder.NextId2Async(factorType);
        }
        public static int NextId2(Document factorType)
        {
            return AsyncContext.Run(()=>NextId2Async(factorType));
        }

        public static Task<Guid> GetById2Async(int id2, Document factorType)
        {
            return ClsCache.StaticCache.CacheRepository.IOrder.GetById2Async(id2, factorType);
        }
        #endregion

        public void ChangePriceLevel(EnPriceType level)
        {
            foreach (var p in ListKala)
                p.PrdInfo.Sell(level);
        }

        /// <summary>
        /// The title and the total barcode are built by the web order the invoice maps to.
        /// </summary>
        public string AutoTitle(ENAction act)
        {
            return toWebItem().AutoTitle(act);
        }

        public string TotalBarcode(bool BarcodeTotalEnable, string format, string Contorol, double ZaribRial)
        {
            return toWebItem().TotalBarcode(BarcodeTotalEnable, format, Contorol, ZaribRial);
        }
    }
    }
