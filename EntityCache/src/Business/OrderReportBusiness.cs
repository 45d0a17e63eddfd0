/*
 * Holds a flat, serializable snapshot of an order for listing and reporting. It also turns the
 * order's server and delivery state into display text and a sort rank. Several string properties
 * pass their input through PacketParser.Text.FixString on set. The delivery, save-result, remove
 * and send operations look up the full OrderBusiness by this item's Guid, or call OrderBusiness
 * statically, and hand the work to it. Three of these async methods share one transaction pattern:
 * with no transaction name they create, begin and then commit or roll back their own transaction,
 * and with a name they leave that to the caller. SendAsync opens no transaction.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Threading;
using Newtonsoft.Json;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    /// <summary>
    /// The interfaces tie this type into the client-to-server sync, delivery and data-item
    /// handling. Serializable&lt;OrderReportBusiness&gt; supplies its serialization base.
    /// </summary>
    public class OrderReportBusiness : Serializable<OrderReportBusiness>, IOrder, PacketParser.Entities.Interfaces.ISyncFromClient2Server<OrderReportBusiness>, IDeliverable, IDataItem
    {
        public Guid UserAccGuid { get; set; }
        public decimal AfterAccount { get; set; }
        public Guid AghsatGuid { get; set; }
        public long AndroidImeLong { get; set; }
        public string AndroidIme { get; set; }
        public decimal Avarez { get; set; }
        public decimal B1 { get; set; }
        public Guid B1TafsilGuid { get; set; }
        public Guid B2TafsilGuid { get; set; }
        public Guid B3TafsilGuid { get; set; }
        public Guid B4TafsilGuid { get; set; }
        public decimal B2 { get; set; }
        public decimal B3 { get; set; }
        public decimal B4 { get; set; }
        private string _barnameNo;
        public string BarnameNo
        {
            get { return _barnameNo; }
            // The stored value is whatever FixString returns, not the raw input. The other string
            // properties with backing fields follow the same pattern, so reads may differ from
            // what was assigned.
            set { _barnameNo = PacketParser.Text.FixString(value); }
        }
        private string _bazaryabFullName;
        public string BazaryabFullName
        {
            get { return _bazaryabFullName; }
            set { _bazaryabFullName = PacketParser.Text.FixString(value); }
        }
        public decimal BeforeAccount { get; set; }
        public string CpuSerial { get; set; }
        private string _customerFullName;
        public string CustomerFullName
        {
            get { return _customerFullName; }
            set { _customerFullName = PacketParser.Text.FixString(value); }
        }
        public DateTime Date { get; set; }
        public DateTime DateSabt { get; set; }
        public string DateSh { get; set; }
        public string Description { get; set; }
        public decimal Discount { get; set; }
        public decimal DiscountRows { get; set; }
        public Document FactorType { get; set; }
        public short DailyFactorNo { get; set; }
        public Guid HazineTafsilGuid1 { get; set; }
        public Guid HazineTafsilGuid2 { get; set; }
        public Guid HazineTafsilGuid3 { get; set; }
        public Guid HazineTafsilGuid4 { get; set; }
        public Guid HazineTafsilGuid5 { get; set; }
        public Guid HazineMoeinGuid1 { get; set; }
        public Guid HazineMoeinGuid2 { get; set; }
        public Guid HazineMoeinGuid3 { get; set; }
        public Guid HazineMoeinGuid4 { get; set; }
        public Guid HazineMoeinGuid5 { get; set; }
        public Guid HazineGuid1 { get; set; }
        public Guid HazineGuid2 { get; set; }
        public Guid HazineGuid3 { get; set; }
        public Guid HazineGuid4 { get; set; }
        public Guid HazineGuid5 { get; set; }
        private string _hddSerial;
        public string HddSerial
        {
            get { return _hddSerial; }
            set { _hddSerial = PacketParser.Text.FixString(value); }
        }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public int Id2 { get; set; }
        private string _ip;
        public string Ip
        {
            get { return _ip; }
            set { _ip = PacketParser.Text.FixString(value); }
        }
        public decimal Keraye { get; set; }
        public Guid FareMoeinGuid { get; set; }
        public Guid FareTafsilGuid { get; set; }
        private string _lkSerial;
        public string LkSerial
        {
            get { return _lkSerial; }
            set { _lkSerial = PacketParser.Text.FixString(value); }
        }
        public Guid PardakhtGuid { get; set; }
        public decimal PardakhtSum { get; set; }
        /// <summary>
        /// PriceType, SanadSt and Source are plain enum-typed values. No member of this class reads
        /// them.
        /// </summary>
        public EnPriceType PriceType { get; set; }
        public short PrintCount { get; set; }
        public DateTime? PrintDate { get; set; }
        public Guid ReceptionGuid { get; set; }
        public decimal ReceptionSum { get; set; }
        private string _hostRefrenced;
        public string HostRefrenced
        {
            get
            {
                return _hostRefrenced;
            }
            set
            {
                _hostRefrenced = PacketParser.Text.FixString(value);
            }
        }
        public int SanadNo { get; set; }
        public SanadSt SanadSt { get; set; }
        public ENSource Source { get; set; }
        public decimal Sum { get; set; }
        public decimal SumKala { get; set; }
        public decimal SumKhadamat { get; set; }
        public int TasvieDay { get; set; }
        public decimal Tax { get; set; }
        public decimal TotalBazaryab { get; set; }
        public decimal TotalDiscount { get; set; }
        public decimal TotalHazine { get; set; }
        public decimal TotalHazine1 { get; set; }
        public decimal TotalHazine2 { get; set; }
        public decimal TotalHazine3 { get; set; }
        public decimal TotalHazine4 { get; set; }
        public decimal TotalHazine5 { get; set; }
        public decimal TotalSum { get; set; }
        public short UserAccId { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public bool? DeliveryStatus { get; set; }
        private string _deliveryMessage;
        public string DeliveryMessage
        {
            get
            {
                return _deliveryMessage;
            }
            set
            {
                _deliveryMessage = PacketParser.Text.FixString(value);
            }
        }
        private string _deliveryShortMessage;
        public string DeliveryShortMessage
        {
            get
            {
                return _deliveryShortMessage;
            }
            set
            {
                _deliveryShortMessage = PacketParser.Text.FixString(value);
            }
        }
        public bool IsTemp { get; set; }
        public Guid B1MoeinGuid { get; set; }
        public Guid B2MoeinGuid { get; set; }
        public Guid B3MoeinGuid { get; set; }
        public Guid B4MoeinGuid { get; set; }
        public Guid AvarezTafsilGuid { get; set; }
        public Guid AvarezMoeinGuid { get; set; }
        public Guid TaxTafsilGuid { get; set; }
        public Guid TaxMoeinGuid { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// Excluded from JSON, so this flag is neither sent nor restored with the serialized item.
        /// </summary>
        [JsonIgnore]
        public bool IsChecked { get; set; }
        /// <summary>
        /// Returns an empty string for every act value.
        /// </summary>
        public string AutoTitle(ENAction act)
        {
            return "";
        }

        /// <summary>
        /// Recomputed on every read from ServerSt(). It is excluded from JSON because it only
        /// derives from ServerStatus, IsTemp, HostRefrenced and DeliveryId.
        /// </summary>
        [JsonIgnore]
        public string SendToServerStatus
        {
            get
            {
                return ServerSt();
            }
        }

        public ServerStatusForClient ServerStatus { get; set; }
        /// <summary>
        /// Maps ServerStatus to display text. WaittingForSaveToWeb splits on IsTemp. Denied and
        /// Accepted append HostRefrenced in parentheses, and WaittingForDelivery appends DeliveryId
        /// the same way. For example, Accepted with HostRefrenced "A12" yields the Accepted display
        /// name followed by "(A12)".
        /// </summary>
        public string ServerSt()
        {
            switch (ServerStatus)
            {
                case ServerStatusForClient.WaittingForSaveToWeb:
                    if (IsTemp) return "موقت";
                    return "در حال ارسال..";
                case ServerStatusForClient.Denied:
                    return ServerStatusForClient.Denied.GetDisplay() + "(" + HostRefrenced + ")";
                case ServerStatusForClient.Accepted:
                    return ServerStatusForClient.Accepted.GetDisplay() + "(" + HostRefrenced + ")";
                case ServerStatusForClient.DeliveryDenied:
                    return ServerStatusForClient.DeliveryDenied.GetDisplay();
                case ServerStatusForClient.DeliverySuccess:
                    return ServerStatusForClient.DeliverySuccess.GetDisplay();

                case ServerStatusForClient.WaittingForDelivery:
                    // A DeliveryId of 0 still prints as "(0)".
                    return $"{ServerStatusForClient.WaittingForDelivery.GetDisplay()}({DeliveryId})";
                default:
                    // Any status without its own case, TemporaryRecorded included, lands here. The
                    // enum value is concatenated after a fixed prefix.
                    return "خطا در تشخیص" + ServerStatus;

            }
        }
            
        /// <summary>
        /// Returns an empty string whatever the barcode flag, format, control text or rial factor.
        /// </summary>
        public string TotalBarcode(bool BarcodeTotalEnable, string format, string Contorol, double ZaribRial)
        {
            return "";
        }
       
        /// <summary>
        /// Delegates to the static OrderBusiness.SetDeliveryAsync. The returned
        /// ReturnedSaveFuncInfo collects the delegate's result, any exception, and the commit or
        /// rollback outcome.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            // An empty or null tranName means this method owns the transaction. It names the
            // transaction with a fresh Guid string so it cannot collide with a caller's
            // transaction.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                // Begins the transaction only when this method owns it. A caller-supplied name
                // means the caller has already begun it and will end it.
                if (autoTran)
                await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // Passing tranName through makes the delivery update run inside the same
                // transaction this method or its caller opened.
                ret.AddReturnedValue(await OrderBusiness.SetDeliveryAsync(del, token, tryCount, tranName));

            }
            catch (Exception ex)
            {
                // The exception is logged and then stored in ret instead of rethrown. Callers
                // always get a result object, and the finally block decides between commit and
                // rollback from ret.HasError.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Only the owner ends the transaction. If StaticCache or its DatabaseManager is
                // null at this point, neither commit nor rollback is attempted. The outcome of
                // whichever call runs is merged into ret.
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }

            }
            return ret;
        }

        /// <summary>
        /// Applies a server save response to the stored order. It first reloads the full
        /// OrderBusiness matching this item's Guid, then calls that order's SetSaveResult inside
        /// the same transaction.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(PacketParser.EventArgs.SaveResponse item, CancellationToken token,
            short tryCount = 10,
            string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran) tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            // Declared outside the try because the order is loaded inside the transaction begun
            // just before it.
            OrderBusiness fkt;
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // The second argument is false here, as in every lookup in this class.
                fkt = await OrderBusiness.GetAsync(Guid, false);

                // When no order matches the Guid, nothing is applied. ret then stays free of
                // errors, so an owned transaction is committed.
                if (fkt != null)
                    ret.AddReturnedValue(await fkt.SetSaveResult(item, token, tryCount, tranName));

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }

            }
            return ret;
        }


        /// <summary>
        /// Removes the stored order that has this item's Guid. It uses the same own-or-join
        /// transaction rule as the methods above.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10,
           string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran) tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            // Records how far the try block got (1 before begin, 2 before the lookup and removal,
            // 3 after them). The catch block can then report the step in the log.
            int line = 0;
            
            try
            {
                line = 1;
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                line = 2;
                var order = await OrderBusiness.GetAsync(Guid, false);
                // The null-coalescing fallback adds an empty ReturnedSaveFuncInfo in two cases:
                // when the order is missing, and when RemoveAsync itself yields null. The result
                // is treated as success and an owned transaction commits.
                ret.AddReturnedValue((order != null ? await order.RemoveAsync(tryCount, tranName) : null) ?? new ReturnedSaveFuncInfo());
                line = 3;

            }
            catch (Exception ex)
            {
                // The log message carries the last step marker and whether DatabaseManager was
                // null. This tells a failed BeginTransactionAsync (marker 1) apart from a failed
                // lookup or removal (marker 2).
                WebErrorLog.ErrorLogInstance.StartLog( ex, $"Line IS Error IS :{line}//ClsCache.StaticCache.DatabaseManager is null:{ClsCache.StaticCache?.DatabaseManager==null}");
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }

            }
            return ret;
        }

        /// <summary>
        /// Plain customer and payment fields with no FixString normalization, unlike the
        /// backing-field properties above.
        /// </summary>
        public string CustName { get; set; }
        public string CustFamily { get; set; }
        public string CustMobile { get; set; }
        public string CustAddress { get; set; }
        public string CustZipCode { get; set; }
        public string CustTell { get; set; }
        public PaymentMethod PaymentMethod { get; set; }

        /// <summary>
        /// Android-facing status text. It reuses ServerSt() for most states, but for DeliveryDenied
        /// and DeliverySuccess it appends DeliveryShortMessage after a CRLF line break. Its
        /// WaittingForSaveToWeb text is its own literal, not the one ServerSt() returns, so
        /// changing one does not change the other.
        /// </summary>
        [JsonIgnore]
        public string DeliveryShortMessageForAndroid
        {
            get
            {
                switch (ServerStatus)
                {
                    case ServerStatusForClient.WaittingForSaveToWeb:
                        if (IsTemp) return "موقت";
                        return "درحال ارسال...";

                    case ServerStatusForClient.Denied:
                        return $"{ServerSt()}";
                    case ServerStatusForClient.Accepted:
                        return $"{ServerSt()}";

                    case ServerStatusForClient.DeliveryDenied:
                        return $"{ServerSt()}\r\n{DeliveryShortMessage}";
                    case ServerStatusForClient.DeliverySuccess:
                        return $"{ServerSt()}\r\n{DeliveryShortMessage}";
                    case ServerStatusForClient.WaittingForDelivery:
                        return $"{ServerSt()}";
                    default:
                        // The default case also covers TemporaryRecorded. It therefore shows
                        // ServerSt()'s fallback text with the raw enum value.
                        return $"{ServerSt()}";
                }
            }
        }

        /// <summary>
        /// Numeric rank derived from ServerStatus. For example, Accepted gives 7,
        /// WaittingForDelivery 6, Denied 5, DeliverySuccess 2 and DeliveryDenied 1.
        /// TemporaryRecorded gets 10 here even though ServerSt() has no case for it. Reordering
        /// these numbers changes any ordering built on this property.
        /// </summary>
        public int StatusForOrdering
        {
            get
            {
                switch (ServerStatus)
                {
                    case ServerStatusForClient.Denied:
                        return 5;
                    case ServerStatusForClient.Accepted:
                        return 7;

                    case ServerStatusForClient.DeliveryDenied:
                        return 1;
                    case ServerStatusForClient.DeliverySuccess:
                        return 2;

                    case ServerStatusForClient.WaittingForDelivery:
                        return 6;
                    case ServerStatusForClient.TemporaryRecorded:
                        return 10;
                    default:
                        // Every other status, WaittingForSaveToWeb included, ranks 3 when IsTemp
                        // is set and 4 otherwise. This mirrors the IsTemp split in ServerSt().
                        return (IsTemp ? 3 : 4);
                }
            }
        }

        /// <summary>
        /// Reloads the full order by Guid and calls its SaveAsync with fixed arguments: 10 as the
        /// retry-count position, empty strings for the three text parameters, and 60*1000 = 60000
        /// for the numeric parameter before the last flag. No transaction is opened here, so any
        /// transaction handling is left to SaveAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SendAsync(CancellationToken token)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                var ord = await OrderBusiness.GetAsync(Guid, false);
                ret.AddReturnedValue(await ord.SaveAsync(true, false, 10, "", "", "", 60*1000, true));
            }
            catch (Exception ex)
            {
                // As elsewhere, the exception is logged and returned inside ret rather than thrown
                // to the caller.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }

    }
}
