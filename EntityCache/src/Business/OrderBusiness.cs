/*
 * Represents an order as a business object: it loads its related reception, payment and linked
 * documents on demand, and computes row-based totals from its detail models. The reception and
 * payment properties depend on the order type. If no saved record exists, they build an unsaved
 * default dated one second after the order. Linked documents are loaded once by order guid and
 * type, then cached. File links and their count are derived from that cached list. RollBackBalance
 * and SetDeliveryAsync share one transaction pattern: if the caller passes no transaction name,
 * the method opens its own transaction under a new guid. In the finally block it rolls back if the
 * result holds any error and commits otherwise. SetDeliveryAsync loads the order and copies the
 * delivery details onto it. When the delivery failed and the order is not temporary, it undoes the
 * order's balance effect before handing the delivery to the repository.
 */
using EntityCache.Business.Accounting;
using EntityCache.Entities;
using EntityCache.Interfaces;
using Newtonsoft.Json;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using EntityCache.Business.OrderDepot;
using Nito.AsyncEx;

namespace EntityCache.Business
{
    public partial class OrderBusiness : PacketParser.Entities.Serializable<OrderBusiness>, IOrder, ISanadBusiness, IChangeIntegrity
    {
        #region Fields

        private List<Sanad_DetBusiness> listSanadDet;
        /// <summary>
        /// Cached count of linked files. Null means unknown. Both the LinkedFiles setter and the
        /// LinkedSanad setter reset it to null, and the LinkCount getter refills it from
        /// LinkedFiles.
        /// </summary>
        private short? _linkCount;
        private CancellationTokenSource _token;
        private int _Id2;
        private SanadSt _sanadSt;
        private DateTime _Date;
        private bool _ChangeDate;
        private List<OrderDetModel> _listDetModels;
        private string _sendToServerStatus;
        private string _bazaryabFullName;
        private string _barnameNo;
        private string _cpuSerial;
        private string _description;
        private string _hddSerial;
        private string _ip;
        private string _lkSerial;
        private string _hostRefrenced;
        /// <summary>
        /// When this guid is non-empty and _reception is still null, the Reception getter loads the
        /// reception by this guid.
        /// </summary>
        private Guid _receptionGuid;
        /// <summary>
        /// Cache behind Reception. Once it is filled, by loading, by creating a default or through
        /// the setter, later reads return the same instance.
        /// </summary>
        private ReceptionBusiness _reception;
        private PardakhtBusiness _pardakht;
        /// <summary>
        /// When this guid is non-empty and _pardakht is null, the Pardakht getter loads the payment
        /// by this guid.
        /// </summary>
        private Guid _pardakhtGuid;
        private Guid _tafsilGuid;
        private Guid _guid;
        private bool _isTemp;
        private decimal _discount = 0;
        private OrderBusiness _oldOrder;
        private bool? oldOrderGet = null;
        [XmlIgnore]
        [JsonIgnore]
        private List<TableRelationShipBusiness> _linkedSanad;
        private decimal keraye;
        /// <summary>
        /// Created with an initial and maximum count of 1, so at most one holder can enter at a
        /// time.
        /// </summary>
        private SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);


        #endregion Fields

        #region Properties

        /// <summary>
        /// Passed to CusCompactBusiness.Get on every CusInfo read.
        /// </summary>
        private string TranName { get; set; }

        public bool? DeliveryStatus { get; set; }

        [JsonIgnore]
        private OrderBusiness OldOrder
        {
            // AsyncContext.Run blocks the calling thread until GetOldOrder finishes, running its
            // continuations on a single-threaded context. Every read runs it again.
            get { return AsyncContext.Run(GetOldOrder); }
        }

        public ENSource Source { get; set; }

        [JsonIgnore]
        public WooOrder WooOrder { get; set; }

        [JsonIgnore]
        public ReceptionBusiness Reception
        {
            get
            {
                // Records how far the getter got, so the error log shows the failing step.
                int line = 0;
                using (var monitor = new PerfMonitor("Reception"))
                {
                    try
                    {
                        line = 1;
                        if (FactorType == Document.OrderSell || FactorType == Document.TransferSell)
                        {
                            line = 2;
                            if (_reception == null && _receptionGuid != Guid.Empty)
                            {
                                line = 30;
                                // Checked before ReceptionBusiness.Get. The thrown exception is
                                // caught below, logged together with the cache state, and the
                                // getter then returns null.
                                if (ClsCache.StaticCache?.CacheRepository?.IReception == null)
                                    throw new Exception("ClsCache.StaticCache.CacheRepository.IReception is null!!");
                                _reception = ReceptionBusiness.Get(_receptionGuid);
                                line = 4;
                            }
                            line = 5;
                            // Without a saved reception, a default is built and stored in the
                            // field. For an order dated 10:00:00, the reception is dated 10:00:01
                            // and carries the order's Moein and Tafsil guids.
                            _reception = _reception ?? new ReceptionBusiness()
                            {
                                Date = this.Date.AddSeconds(1),
                                MoeinGuid = this.MoeinGuid,
                                TafsilGuid = this.TafsilGuid,
                                Description = $"بابت {FactorType} ({Id2})"
                            };

                            return _reception;
                        }
                    }
                    catch (ThreadAbortException) { }
                    catch (Exception exception)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(exception,
                            $"{line}//_reception:{_reception?.ToString(Formatting.None) ?? "Null"}//ClsCache.StaticCache.CacheRepository.IReception is null:{ClsCache.StaticCache?.CacheRepository?.IReception == null}//ClsCache.StaticCache.isDisposed:{ClsCache.StaticCache?.IsDisposed ?? true}");
                    }
                }

                return _reception;
            }
            set { _reception = value; }
        }

        [JsonIgnore]
        public PardakhtBusiness Pardakht
        {
            get
            {
                using (var monitor = new PerfMonitor("Pardakht"))
                {
                    try
                    {
                        if (FactorType == Document.BuyTransfer || FactorType == Document.ReturnBuy)
                        {
                            if (_pardakht == null && _pardakhtGuid != Guid.Empty)
                            {
                                _pardakht = PardakhtBusiness.Get(_pardakhtGuid, true);
                            }

                            if (_pardakht == null)
                            {
                                _pardakht = new PardakhtBusiness()
                                {
                                    Date = this.Date.AddSeconds(1),
                                    MoeinGuid = this.MoeinGuid,
                                    TafsilGuid = this.TafsilGuid,
                                    Description = $"بابت {FactorType.ToString()} ({Id2})"
                                };
                            }

                            return _pardakht;
                        }
                    }
                    catch (Exception exception)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(exception);
                    }
                }

                // Reached for every other order type and after a logged exception. It returns null
                // even when _pardakht was assigned through the setter.
                return null;
            }
            set { _pardakht = value; }
        }

        [XmlIgnore]
        [JsonIgnore]
        public IReadOnlyList<OrderDetModel> ListDetModels
        {
            get
            {
                if (_listDetModels == null)
                {
                    _listDetModels = new List<OrderDetModel>();
                }

                _listDetModels.RemoveAll(p => p == null || p.IsDisposed);
                return _listDetModels;
            }
        }

        [XmlIgnore]
        [JsonIgnore]
        public IReadOnlyList<OrderDetailBusiness> ListKala
        {
            get
            {
                // Keeps only models that carry a product row. Service-only models appear in
                // ListKhadamat instead. Each read builds a new list.
                var tmp = ListDetModels?.Select(p => p?.orderDetBusiness).Where(x => x != null);
                return tmp?.ToList();
            }
        }

        [XmlIgnore]
        [JsonIgnore]
        public IReadOnlyList<OrderServiceBusiness> ListKhadamat
        {
            get
            {
                var tmp = ListDetModels?.Select(p => p?.orderServiceBusiness).Where(x => x != null);
                return tmp?.ToList();
            }
        }

        [XmlIgnore]
        [JsonIgnore]
        public decimal LinkedReceptionSum
        {
            get
            {
                decimal sum = 0;
                if (LinkedSanad != null)
                {
                    foreach (TableRelationShipBusiness sanad in LinkedSanad)
                    {
                        if (sanad.SanadType == Document.Reception)
                            sum += sanad.SanadPrice;
                    }
                }

                return (sum);
            }
        }

        [XmlIgnore]
        [JsonIgnore]
        public List<Guid> LinkedFiles
        {
            get
            {
                if (LinkedSanad == null || LinkedSanad.Count == 0)
                    return null;
                
                List<Guid> tmp = LinkedSanad.Where(e => e.SanadType == Document.PicBazaryab).Select(e => e.SanadGuid)?.ToList();
                if (tmp == null)
                    tmp = new List<Guid>();
                return tmp;
            }
            set
            {
                // The setter drops the existing PicBazaryab entries and keeps all other link
                // types, then appends one entry per given guid, keeping duplicates. A null value
                // only removes the old entries. Reading LinkedSanad here may first load the links
                // from the store.
                _linkCount = null;
                if (LinkedSanad != null)
                {
                    LinkedSanad = LinkedSanad.Where(e => e.SanadType != Document.PicBazaryab).ToList();
                }

                // Covers the case where the store returned no list, so the new links have
                // somewhere to go.
                if (this._linkedSanad == null)
                {
                    this._linkedSanad = new List<TableRelationShipBusiness>();
                }

                if (value != null)
                {
                    foreach (Guid s in value)
                    {
                        this._linkedSanad.Add(new TableRelationShipBusiness()
                        {
                            SanadGuid = s,
                            SanadType = Document.PicBazaryab
                        });
                    }
                }
            }
        }

        [XmlIgnore]
        [JsonIgnore]
        public short LinkCount
        {
            get
            {
                if (LinkedFiles?.Count > 0)
                    _linkCount = (short) LinkedFiles.Count;
                return _linkCount ?? 0;
            }
            set { _linkCount = value; }
        }

        [XmlIgnore]
        [JsonIgnore]
        public List<TableRelationShipBusiness> LinkedSanad
        {
            get
            {
                if (this._linkedSanad == null)
                    this._linkedSanad = TableRelationShipBusiness.GetAll(Guid, FactorType);
                return _linkedSanad;
            }
            set
            {
                this._linkedSanad = value;
                this._linkCount = null;
            }
        }

        [XmlIgnore]
        [JsonIgnore]
        public decimal LinkedPardakhtSum
        {
            get
            {
                decimal sum = 0;
                foreach (TableRelationShipBusiness sanad in this.LinkedSanad)
                {
                    if (sanad.SanadType == Document.Payment)
                        sum += sanad.SanadPrice;
                }

                return sum;
            }
        }

        public string SendToServerStatus
        {
            get { return _sendToServerStatus; }
            // Each assigned value is normalized through Text.FixString before it is stored.
            set { _sendToServerStatus = PacketParser.Text.FixString(value); }
        }

        [JsonIgnore]
        public CusCompactBusiness CusInfo => CusCompactBusiness.Get(TafsilGuid, TranName);

        [JsonIgnore]
        public TafsilBusiness Tafsil => TafsilBusiness.Get(TafsilGuid);

        [JsonIgnore]
        public decimal? EtebarRemin
        {
            get
            {
                if (CusInfo.Etebar == decimal.Zero)
                    return null;

                return CusInfo.Etebar + AfterAccount;
            }
        }

        [JsonIgnore]
        public decimal? ChekRemin
        {
            get
            {
                if (CusInfo.EtebarCheck == decimal.Zero)
                    return null;

                var SpentCheck = decimal.Zero;
                return CusInfo.EtebarCheck + AfterAccount - (Reception?.SumCheck ?? decimal.Zero) - SpentCheck;
            }
        }

        public List<Sanad_DetBusiness> ListSanad { get; set; }

        [JsonIgnore]
        public string SellBasketText => ListKala?.Count > 0
            ? $"{ListKala.Count} مورد- {TotalSum:N0} ریال"
            : "سبد خرید";

        [JsonIgnore]
        public decimal Tax => ListKala?.Sum(p => p?.Tax ?? 0) ?? 0;

        [JsonIgnore]
        public decimal RowDiscount
        {
            get
            {
                decimal sum = decimal.Zero;
                if (this.ListKala?.Count > 0)
                {
                    foreach (OrderDetailBusiness order in this.ListKala)
                    {
                        sum += order.Discount;
                    }
                }

                return sum;
            }
        }

        /// <summary>
        /// Forwards to the overload that takes the transaction name before the try count, passing
        /// the arguments in that order.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetSaveResult(PacketParser.EventArgs.SaveResponse item,
            CancellationToken token, short tryCount = 10, string tranName = "")
        {
            return await SetSaveResult(item, tranName, tryCount, token);
        }

        /// <summary>
        /// Marks the order temporary, then passes it to ChangeIntegrity.UpdateProductsDatabase with
        /// false. With a caller-supplied transaction name, commit or rollback is left to the
        /// caller.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> RollBackBalance(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) //agar tran az kharej nafrestade bod khodemon tran bezanim
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            int line = 0;
            try
            {
                line = 1;
                if (autoTran) //agar tran az kharej nafrestade bod khodemon tran bezanim
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                line = 2;
                // Set before the update call, which receives this order. SetDeliveryAsync only
                // calls this method while IsTemp is false.
                this.IsTemp = true;
                line = 3;
                ret.AddReturnedValue(await ChangeIntegrity
                    .UpdateProductsDatabase(this, tryCount, tranName, false));
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception,
                    $"Line:{line}//ClsCache.StaticCache.DatabaseManager is null:{ClsCache.StaticCache?.DatabaseManager == null}");
                // Recording the exception makes HasError true, so an own transaction is rolled
                // back in the finally block.
                ret.AddReturnedValue(exception);
            }
            finally
            {
                if (autoTran) //agar tran az kharej nafrestade bod khodemon tran bezanim
                {
                    // Without a DatabaseManager, an own transaction is neither committed nor
                    // rolled back.
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(
                                await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(
                                tranName));
                        }
                    }
                }
            }

            return ret;
        }

        [JsonIgnore]
        public decimal TotalHazine1
        {
            get
            {
                decimal sum = decimal.Zero;
                if (this.ListKala?.Count > 0)
                {
                    foreach (OrderDetailBusiness order in this.ListKala)
                    {
                        sum += order.Hazine1Price;
                    }
                }

                return sum;
            }
        }

        [JsonIgnore]
        public decimal TotalHazine2
        {
            get
            {
                decimal sum = decimal.Zero;
                if (this.ListKala?.Count > 0)
                {
                    foreach (OrderDetailBusiness order in this.ListKala)
                    {
                        sum += order.Hazine2Price;
                    }
                }

                return sum;
            }
        }

        [JsonIgnore]
        public decimal TotalHazine3
        {
            get
            {
                decimal sum = decimal.Zero;
                if (this.ListKala?.Count > 0)
                {
                    foreach (OrderDetailBusiness order in this.ListKala)
                    {
                        sum += order.Hazine3Price;
                    }
                }

                return sum;
            }
        }

        /// <summary>
        /// Loads the order, copies the delivery fields onto it, optionally undoes its balance, then
        /// calls the repository's SetDeliveryAsync. Every step shares one transaction name, so all
        /// of them commit or roll back together.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token,
            short tryCount = 10, string tranName = "")
        {
            var result = new ReturnedSaveFuncInfo();
            using var monitor = new PerfMonitor();

            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) //agar tran az kharej nafrestade bod khodemon tran bezanim
                tranName = Guid.NewGuid().ToString();

            // Thrown before the try block, so it is not logged and no transaction has been opened
            // yet.
            if (ClsCache.StaticCache?.CacheRepository?.IOrder == null)
                throw new NullReferenceException("ClsCache.StaticCache.CacheRepository.IOrder");

            int line = 0;
            try
            {
                line = 1;
                if (autoTran) //agar tran az kharej nafrestade bod khodemon tran bezanim
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                line = 2;
                var orderBusiness = await GetAsync(del.Guid, false);
                line = 3;
                // An order that is missing, or whose Sum is zero or negative, returns an empty,
                // error-free result. An own transaction is then committed with nothing written.
                if (orderBusiness == null || orderBusiness.Sum <= decimal.Zero)
                    return result;

                line = 4;
                // Copied onto the loaded instance before RollBackBalance receives that same
                // instance.
                orderBusiness.DeliveryDate = del.DeliveryDate;
                orderBusiness.DeliveryId = del.DeliveryId;
                orderBusiness.DeliveryMessage = del.Message;
                orderBusiness.DeliveryShortMessage = del.ShortMessage;

                line = 10;
                // Only a failed delivery on a non-temporary order undoes the balance. A successful
                // delivery or an already temporary order skips this step.
                if (!del.DeliveryStatus && !orderBusiness.IsTemp)
                    result.AddReturnedValue(await orderBusiness.RollBackBalance(tryCount, tranName));
                // Stops before the repository call. The finally block then rolls back an own
                // transaction.
                if (result.HasError)
                    return result;

                line = 15;
                result.AddReturnedValue(
                    await ClsCache.StaticCache.CacheRepository.IOrder.SetDeliveryAsync(del, token, tryCount, tranName));
                line = 16;
                if (result.HasError)
                    return result;
                line = 17;

                line = 20;
            }
            catch (OperationCanceledException exception)
            {
                // A cancellation is recorded as an error, which triggers the rollback, but it is
                // not logged.
                result.AddReturnedValue(exception);
            }
            catch (Exception exception)
            {
                // Exceptions whose message contains "task was canceled", in any letter case, are
                // also kept out of the log but still recorded.
                if (!exception.Message.ToLower().Contains("task was canceled".ToLower()))
                    WebErrorLog.ErrorLogInstance.StartLog(exception, $"Line:{line}");
                result.AddReturnedValue(exception);
            }
            finally
            {
                if (autoTran) //agar tran az kharej nafrestade bod khodemon tran bezanim
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (result.HasError)
                        {
                            result.AddReturnedValue(
                                await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            result.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(
                                tranName));
                        }
                    }
                }
            }

            return result;
        }

        [JsonIgnore]
        public decimal TotalHazine4
        {
            get
            {
                decimal sum = decimal.Zero;
                if (this.ListKala?.Count > 0)
                {
                    foreach (OrderDetailBusiness order in this.ListKala)
                    {
                        sum += order.Hazine4Price;
                    }
                }

                return sum;
            }
        }

        [JsonIgnore]
        public decimal TotalHazine5
        {
            get
            {
                decimal sum = decimal.Zero;
                if (this.ListKala?.Count > 0)
                {
                    foreach (OrderDetailBusiness order in this.ListKala)
                    {
                        sum += order.Hazine5Price;
                    }
                }

                return sum;
            }
        }

        [XmlIgnore]
        [JsonIgnore]
        public decimal TotalDiscount => Discount + RowDiscount;

        [XmlIgnore]
        [JsonIgnore]
        public decimal TotalHazine => TotalHazine1 + TotalHazine2 + TotalHazine3 + TotalHazine4 + TotalHazine5;

        /// <summary>
        /// Empty when the Tafsil lookup returns null.
        /// </summary>
        [JsonIgnore]
        public string FullName => Tafsil?.Name ?? "";

        internal static async Task<ReturnedSaveFuncInfo> ResentNotSents(CancellationToken token)
        {
            return new ReturnedSaveFuncInfo();
        }

        [XmlIgnore]
        [JsonIgnore]
        public decimal TotalBazaryab
        {
            // Adds B1 through B4. B1 and B2 are the VisitorPrice1 and VisitorPrice2 totals over
            // the product rows.
            get { return B1 + B2 + B3 + B4; }
        }

        [JsonIgnore]
        public decimal SumKala
        {
            get
            {
                try
                {
                    return ListKala?.ToList()?.Sum(p => p?.RowSum ?? 0) ?? default;
                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    return 0;
                }
            }
        }

        [JsonIgnore]
        public decimal SumKhadamat
        {
            get
            {
                try
                {
                    return ListKhadamat?.ToList()?.Sum(p => p?.RowSum ?? 0) ?? default;
                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    return 0;
                }
            }
        }


        [XmlIgnore]
        [JsonIgnore]
        public decimal Sum
        {
            get
            {
                try
                {
                    return this.SumKala + this.SumKhadamat - Discount + this.Keraye;
                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    return 0;
                }
            }
        }

        [XmlIgnore]
        [JsonIgnore]
        public decimal TotalSum
        {
            get { return Sum + Avarez + Tax; }
        }

        #region bazaryab

        public Guid UserAccGuid { get; set; }

        public Guid B1TafsilGuid { get; set; }
        public Guid B2TafsilGuid { get; set; }
        public Guid B3TafsilGuid { get; set; }

        public Guid B4TafsilGuid { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public decimal B1
        {
            // Rows need no null check here because ListKala already drops null entries.
            get { return ListKala?.Sum(x => x.VisitorPrice1) ?? 0; }
        }

        [JsonIgnore]
        public decimal B2
        {
            get { return ListKala?.Sum(x => x.VisitorPrice2) ?? 0; }
        }


        #endregion

        #endregion Properties

        #region Events

        /// <summary>
        /// Handlers return a Task, so the code raising the event can await each handler.
        /// </summary>
        public event Func<object, System.EventArgs, Task> OnSumChanged;

        #endregion Events
    }
}
