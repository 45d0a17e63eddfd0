/*
 * Presents one order row, either goods or a service, through a single flat set of properties, so
 * callers need not know which business object sits underneath. A row holds exactly one of
 * OrderDetailBusiness or OrderServiceBusiness. Most getters read the goods object first, then the
 * service object, and fall back to 0, "", false or Guid.Empty. Most setters write to whichever
 * object exists, and goods-only members ignore writes on a service row. The wrapped object's
 * quantity, row-sum and disposed events are passed on as this model's own events, and Dispose both
 * disposes the wrapped object and detaches from it.
 */
using EntityCache.Business.Accounting;
using Newtonsoft.Json;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace EntityCache.Business.OrderDepot
{
    /// <summary>
    /// Callers must dispose the model. That detaches its three handlers from the wrapped object,
    /// which would otherwise keep the model reachable through its events.
    /// </summary>
    public class OrderDetModel : IDisposable
    {
        /// <summary>
        /// Set for a goods row and null for a service row. IsKala and every goods-only member test
        /// this field.
        /// </summary>
        private OrderDetailBusiness _orderDetBusiness;
        /// <summary>
        /// Set for a service row. A constructor that completes leaves exactly one of the two fields
        /// non-null, because Initialize dereferences its argument when subscribing.
        /// </summary>
        private OrderServiceBusiness _orderServiceBusiness;
        /// <summary>
        /// Raised from Det_OnRowSumChanged with this model as sender, not the wrapped object, and a
        /// fresh EventArgs. Handlers return a Task and are awaited in turn by the relay.
        /// </summary>
        public event Func<object, EventArgs, Task> OnRowSumChanged;
        /// <summary>
        /// Relayed from the wrapped object's quantity event in the same way as OnRowSumChanged.
        /// </summary>
        public event Func<object, EventArgs, Task> OnQuantityChanged;
        /// <summary>
        /// Raised after this model has disposed itself in response to the wrapped object's own
        /// disposal.
        /// </summary>
        public event Func<object, EventArgs, Task> OnDisposed;
       
     

        /// <summary>
        /// A true isGood builds an empty OrderDetailBusiness and false builds an empty
        /// OrderServiceBusiness. Either way the new object is wired up through the matching
        /// Initialize overload.
        /// </summary>
        public OrderDetModel(bool isGood, Guid? guid = null)
        {
            if (isGood)
            {
                Initialize(new OrderDetailBusiness());
            }
            else
            {
                Initialize(new OrderServiceBusiness());
            }
        }

        /// <summary>
        /// The goods row's order comes first, else the service row's order. It is null when the
        /// wrapped object has no master order.
        /// </summary>
        public OrderBusiness MasterOrder => _orderDetBusiness?.MasterOrder ?? _orderServiceBusiness?.MasterOrder;

        /// <summary>
        /// Swaps in a goods object. Handlers are first removed from any previous one, so a repeated
        /// call neither keeps the old object subscribed nor attaches the handlers twice. The
        /// argument must not be null, because subscribing dereferences it.
        /// </summary>
        private void Initialize(OrderDetailBusiness orderDetBusiness)
        {
            if (_orderDetBusiness != null)
            {
                _orderDetBusiness.OnQuantityChanged -= Det_OnQuantityChanged;
                _orderDetBusiness.OnRowSumChanged -= Det_OnRowSumChanged;
                _orderDetBusiness.OnDisposed -= Det_OnDisposed;

            }
            _orderDetBusiness = orderDetBusiness;
            _orderDetBusiness.OnQuantityChanged += Det_OnQuantityChanged;
            _orderDetBusiness.OnRowSumChanged += Det_OnRowSumChanged;
            _orderDetBusiness.OnDisposed += Det_OnDisposed;
          
        }

        /// <summary>
        /// Runs when the wrapped object reports its disposal. The model disposes itself, which
        /// detaches its handlers, and then tells its own listeners. Any exception, from Dispose or
        /// from a listener, goes to WebErrorLog and is not passed back to the object that raised
        /// the event. The PerfMonitor is disposed when the method exits, including after a logged
        /// exception.
        /// </summary>
        private async Task Det_OnDisposed(object Sender, EventArgs e)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                // Dispose checks IsDisposed first, so reaching this line while disposal is already
                // under way returns at once instead of recursing.
                Dispose();
                // Skipped when no listener is attached to the model's own event.
                if (OnDisposed != null)
                    await OnDisposed.RaiseEvent(this, new EventArgs());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Passes the wrapped object's row-sum change on with this model as sender, so listeners
        /// bound to the model can reread RowSum and RowSumString. A listener's failure is logged,
        /// not rethrown.
        /// </summary>
        private async Task Det_OnRowSumChanged(object Sender, EventArgs e)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {

                if (OnRowSumChanged != null)
                    await OnRowSumChanged.RaiseEvent(this, new EventArgs());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Same relay as Det_OnRowSumChanged, for quantity changes.
        /// </summary>
        private async Task Det_OnQuantityChanged(object sender, EventArgs e)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {

                if (OnQuantityChanged != null)
                    await OnQuantityChanged.RaiseEvent(this, new EventArgs());


            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Service counterpart of the goods Initialize, with the same detach-then-attach order and
        /// the same non-null requirement.
        /// </summary>
        private void Initialize(OrderServiceBusiness orderServiceBusiness)
        {
            if (_orderServiceBusiness != null)
            {
                _orderServiceBusiness.OnQuantityChanged -= Det_OnQuantityChanged;
                _orderServiceBusiness.OnRowSumChanged -= Det_OnRowSumChanged;
                _orderServiceBusiness.OnDisposed -= Det_OnDisposed;

            }
            _orderServiceBusiness = orderServiceBusiness;
            _orderServiceBusiness.OnQuantityChanged += Det_OnQuantityChanged;
            _orderServiceBusiness.OnRowSumChanged += Det_OnRowSumChanged;
            _orderServiceBusiness.OnDisposed += Det_OnDisposed;

        }
       

        /// <summary>
        /// Wraps an existing goods object instead of creating one. The model subscribes to its
        /// events, and Dispose later disposes that object as well.
        /// </summary>
        public OrderDetModel(OrderDetailBusiness orderDetBusiness)
        {
            Initialize(orderDetBusiness);
        }

        /// <summary>
        /// Wraps an existing service object under the same terms as the goods constructor.
        /// </summary>
        public OrderDetModel(OrderServiceBusiness orderServiceBusiness)
        {
            Initialize(orderServiceBusiness);
        }

        /// <summary>
        /// True for a goods row and false for a service row. It is decided only by which field is
        /// set.
        /// </summary>
        public bool IsKala => _orderDetBusiness != null;

        /// <summary>
        /// Direct access to the wrapped objects. For models built by these constructors, one of the
        /// two is non-null and the other is null.
        /// </summary>
        public OrderDetailBusiness orderDetBusiness => _orderDetBusiness;
        public OrderServiceBusiness  orderServiceBusiness => _orderServiceBusiness;
        /// <summary>
        /// Reads the goods value, else the service value, else 0, and writes to whichever object
        /// exists. Most members below follow this same read-first-non-null, write-to-present
        /// pattern.
        /// </summary>
        public float DiscountPercent
        {
            get { return orderDetBusiness?.DiscountPercent ?? orderServiceBusiness?.DiscountPercent ?? 0; }
            set {
                if (orderDetBusiness != null)
                    orderDetBusiness.DiscountPercent = value;
                if (orderServiceBusiness != null)
                    orderServiceBusiness.DiscountPercent = value;
            }
        }
        public decimal Discount
        {
            get { return orderDetBusiness?.Discount ?? orderServiceBusiness?.Discount ?? 0; }
            set {
                if (orderDetBusiness != null)
                    orderDetBusiness.Discount = value;
                if (orderServiceBusiness != null)
                    orderServiceBusiness.Discount = value;
            }
        }
        /// <summary>
        /// Maps to the wrapped object's Price. PriceString shows this value, not any text that was
        /// typed.
        /// </summary>
        public decimal UnitPrice
        {
            get { return orderDetBusiness?.Price ?? orderServiceBusiness?.Price ?? 0; }
            set {
                if (orderDetBusiness != null)
                    orderDetBusiness.Price = value;
                if (orderServiceBusiness != null)
                    orderServiceBusiness.Price = value;


            }
        }
        /// <summary>
        /// Goods-only second price. A service row reads 0 and drops writes.
        /// </summary>
        public decimal UnitPrice2
        {
            get { return orderDetBusiness?.Price2 ?? 0; }
            set {
                if (orderDetBusiness != null)
                    orderDetBusiness.Price2 = value;
            }
        }
        public string PriceString
        {
            get
            {
                // N0 rounds to whole units and adds the culture's group separator. For example,
                // 1234567.4 shows as "1,234,567" in a culture that groups with commas.
                return UnitPrice.ToString("N0");
            }
            set
            {
                // The discard-and-conditional form runs the assignment only on the chosen branch,
                // so a service row never touches the goods object. Parsing the text is left to the
                // wrapped object, and reading PriceString back reformats UnitPrice rather than
                // returning the typed text.
                _ = orderDetBusiness != null ? orderDetBusiness.PriceString = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.PriceString = value : default;
            }
        }
        public string Price2String
        {
            get
            {
                return UnitPrice2.ToString("N0");
            }
            set
            {
                // Goods only. A service row ignores the text, and the getter then shows 0 from
                // UnitPrice2.
                _ = orderDetBusiness != null ? orderDetBusiness.Price2String = value : default;
            }
        }

        /// <summary>
        /// Returns 1 for every instance. The model stores no position of its own.
        /// </summary>
        public int RowIndex
        {
            get { return 1; }
        }
        /// <summary>
        /// Read-only and computed by the wrapped object. Its changes reach listeners through
        /// OnRowSumChanged.
        /// </summary>
        public decimal RowSum => orderDetBusiness?.RowSum ?? orderServiceBusiness?.RowSum ?? 0;
        /// <summary>
        /// Writes go straight to the wrapped object. Any change that object reports through its
        /// quantity event reaches this model's listeners via Det_OnQuantityChanged.
        /// </summary>
        public double Quantity
        {
            get { return orderDetBusiness?.Quantity ?? orderServiceBusiness?.Quantity ?? 0; }
            set {
                if (orderDetBusiness != null)
                    orderDetBusiness.Quantity = value;
                if (orderServiceBusiness != null)
                    orderServiceBusiness.Quantity = value;
            }
        }
        public string QuantityString
        {
            // The quantity is first rounded to four decimals, as in Quantity2String. Any remaining
            // decimal point, whether "." or the culture's separator, is then shown as "/".
            get { return Math.Round(Quantity, 4).ToString().Replace(".", "/").Replace(Text.DecimalPoint,"/"); }
            // The text reaches the wrapped object unparsed. The getter rebuilds the display from
            // Quantity, not from the stored text.
            set {
                _ = orderDetBusiness != null ? orderDetBusiness.QuantityString = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.QuantityString = value : default;
            }
        }
        /// <summary>
        /// A goods row keeps a separate second quantity in V2Qt. A service row has none, so
        /// Quantity and Quantity2 both map to its Quantity, and writing either one overwrites the
        /// other.
        /// </summary>
        public double Quantity2
        {
            get { return orderDetBusiness?.V2Qt ?? orderServiceBusiness?.Quantity ?? 0; }
            set { 
                if (orderDetBusiness != null)
                    orderDetBusiness.V2Qt = value;
                if (orderServiceBusiness != null)
                    orderServiceBusiness.Quantity = value;
            }
        }
        public string Quantity2String
        {
            // Worked example: 1.23456 rounds to 1.2346 and shows as "1/2346", while 3.0 shows as
            // "3" with no separator at all.
            get { return Math.Round(Quantity2,4).ToString().Replace(".", "/").Replace(Text.DecimalPoint, "/"); }
            set {
                // A service row stores this text through QuantityString, just as the
                // QuantityString setter does.
                _ = orderDetBusiness != null ? orderDetBusiness.V2QtString = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.QuantityString = value : default;
            }
        }

        /// <summary>
        /// Description of the product or service itself, taken from PrdInfo or ServiceInfo. This
        /// differs from Description, which is the row's own text.
        /// </summary>
        public string ServicePrdDescription => orderDetBusiness?.PrdInfo?.Description ?? orderServiceBusiness?.ServiceInfo?.Description ?? "";
        public string Name => orderDetBusiness?.PrdInfo?.Name ?? orderServiceBusiness?.ServiceInfo?.Name ?? "";
        /// <summary>
        /// A service row reads the name through ServiceInfo.Vahed. VahedName further down reads
        /// ServiceInfo.VahedName instead.
        /// </summary>
        public string Unit => orderDetBusiness?.PrdInfo?.VahedName ?? orderServiceBusiness?.ServiceInfo?.Vahed?.Name ?? "";
        /// <summary>
        /// Looks the second unit up through PrdVahedBusiness.Get on every read, keyed by the goods
        /// row's VGuid. A service row has no VGuid of its own. A missing record or a missing name
        /// gives an empty string.
        /// </summary>
        public string Unit2=>PrdVahedBusiness.Get(orderDetBusiness?.VGuid??Guid.Empty)?.Name??"";
        public string Description
        {
            get { return orderDetBusiness?.Description ?? orderServiceBusiness?.Description ?? ""; }
            set {
                _ = orderDetBusiness != null ? orderDetBusiness.Description = value : default;
                _ = orderServiceBusiness!=null ? orderServiceBusiness.Description = value : default;
            }
        }
        /// <summary>
        /// Identifier of the wrapped row, with Guid.Empty when neither object supplies one.
        /// </summary>
        public Guid Guid => orderDetBusiness?.Guid ?? orderServiceBusiness?.Guid??Guid.Empty;

        /// <summary>
        /// The five HazineNPrice amounts exist only on goods rows. A service row reads 0 and drops
        /// writes.
        /// </summary>
        public decimal Hazine1Price
        {
            get { return orderDetBusiness?.Hazine1Price ?? 0; }
            set {
                if (orderDetBusiness != null)
                    orderDetBusiness.Hazine1Price = value;
            }
        }
        public decimal Hazine2Price
        {
            get { return orderDetBusiness?.Hazine2Price ?? 0; }
            set {
                if (orderDetBusiness != null)
                    orderDetBusiness.Hazine2Price = value;
            }
        }
        public decimal Hazine3Price
        {
            get { return orderDetBusiness?.Hazine3Price ?? 0; }
            set {
                if (orderDetBusiness != null)
                    orderDetBusiness.Hazine3Price = value;
            }
        }
        public decimal Hazine4Price
        {
            get { return orderDetBusiness?.Hazine4Price ?? 0; }
            set {
                if (orderDetBusiness != null)
                    orderDetBusiness.Hazine4Price = value;
            }
        }
        public decimal Hazine5Price
        {
            get { return orderDetBusiness?.Hazine5Price ?? 0; }
            set {
                if (orderDetBusiness != null)
                    orderDetBusiness.Hazine5Price = value;
            }
        }
        /// <summary>
        /// Unlike PriceString, this setter parses here. The text goes through ParseToDecimal with
        /// argument 0, and the result goes through Hazine1Price, so on a service row it is
        /// discarded.
        /// </summary>
        public string Hazine1PriceString
        {
            get
            {
                // For example, 2500.6 shows as "2,501" in a culture that groups with commas. The
                // same format applies to the other four Hazine strings.
                return Hazine1Price.ToString("N0");
            }
            set
            {
                Hazine1Price = value.ParseToDecimal(0);
            }
        }
        public string Hazine2PriceString
        {
            get
            {
                return Hazine2Price.ToString("N0");
            }
            set
            {
                Hazine2Price = value.ParseToDecimal(0);
            }
        }
        public string Hazine3PriceString
        {
            get
            {
                return Hazine3Price.ToString("N0");
            }
            set
            {
                Hazine3Price = value.ParseToDecimal(0);
            }
        }
        public string Hazine4PriceString
        {
            get
            {
                return Hazine4Price.ToString("N0");
            }
            set
            {
                Hazine4Price = value.ParseToDecimal(0);
            }
        }
        public string Hazine5PriceString
        {
            get
            {
                return Hazine5Price.ToString("N0");
            }
            set
            {
                Hazine5Price = value.ParseToDecimal(0);
            }
        }
        public string DiscountString
        {
            get
            {
                return Discount.ToString("N0");
            }
            set
            {
                // Calls ParseToDecimal with no argument, unlike the Hazine setters, and then
                // writes through Discount to whichever object exists.
                Discount = value.ParseToDecimal();
            }
        }


        /// <summary>
        /// A plain stored value. Unlike the other string properties, it neither reads from nor
        /// writes to the wrapped object, and it does not change DiscountPercent.
        /// </summary>
        public string DiscountPercentString { get; set; }
        public string Code
        {
            get { return orderDetBusiness?.Code ?? orderServiceBusiness?.Code ?? ""; }
            set {
                // Same conditional form as PriceString. The row code is kept only on the wrapped
                // object.
                _ = orderDetBusiness!=null? orderDetBusiness.Code = value : default;
                _ = orderServiceBusiness !=null ? orderServiceBusiness.Code = value : default;
            }
        }
        /// <summary>
        /// Read-only N0 text of RowSum, for example 98765.5 shows as "98,766". Its declared type is
        /// object even though the value is a string.
        /// </summary>
        public object RowSumString
        {
            get
            {
                return RowSum.ToString("N0");
            }
        }

        /// <summary>
        /// Set once in Dispose and never reset. The XmlIgnore and JsonIgnore attributes keep it out
        /// of XML and JSON serialization.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// This and the other enable, visible and checked flags are read-only and come from the
        /// wrapped object. They are false when it supplies no value.
        /// </summary>
        public bool DiscountEnable => orderDetBusiness?.DiscountEnable ?? orderServiceBusiness?.DiscountEnable??false;

        /// <summary>
        /// Goods only. A service row, or a product without info, gives an empty string.
        /// </summary>
        public string PicFullPath => orderDetBusiness?.PrdInfo?.PicFullPath ?? "";

        /// <summary>
        /// Holds the product's identifier on a goods row and the service's identifier on a service
        /// row. A write goes to the matching field only.
        /// </summary>
        public Guid ServicePrdGuid {
            get {
                return orderDetBusiness?.ProductGuid ?? orderServiceBusiness?.ServiceGuid ?? Guid.Empty;
            }
            set {
                _ = orderDetBusiness != null ? orderDetBusiness.ProductGuid = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.ServiceGuid = value : default;
            }
        }
        /// <summary>
        /// Goods only. This value is also the lookup key for Unit2, so changing it changes the unit
        /// name that Unit2 reports.
        /// </summary>
        public Guid VGuid {
            get { return orderDetBusiness?.VGuid ?? Guid.Empty; }
            set {
                if (orderDetBusiness != null)
                    orderDetBusiness.VGuid = value;
            }
        }
        public bool DiscountVisible => orderDetBusiness?.DiscountVisible ?? orderServiceBusiness?.DiscountVisible??false;
        public bool DiscountChecked => orderDetBusiness?.DiscountChecked ?? orderServiceBusiness?.DiscountChecked??false;
        public bool priceVisible => orderDetBusiness?.priceVisible ?? orderServiceBusiness?.priceVisible ?? false;
      
        /// <summary>
        /// Asks the product info for its percentage under the row's PriceType. It returns 0 for a
        /// service row or when PrdInfo is null.
        /// </summary>
        public float Discount_Percent()
        {
            return orderDetBusiness?.PrdInfo?.Discount_Percent(orderDetBusiness.PriceType) ?? 0f;
        }
        public bool priceEnable => orderDetBusiness?.priceEnable ?? orderServiceBusiness?.priceEnable??false;
        public bool Visitor2Visible => orderDetBusiness?.Visitor2Visible ?? orderServiceBusiness?.Visitor2Visible??false;

        public bool VisitorEnable => orderDetBusiness?.VisitorEnable ?? orderServiceBusiness?.VisitorEnable??false;
        public bool VisitorChecked => orderDetBusiness?.VisitorChecked ?? orderServiceBusiness?.VisitorChecked??false;

        /// <summary>
        /// Awaits the goods price list first. If that is null, or the row is a service, it takes
        /// the service object's synchronous Prices(). The result is null when neither supplies a
        /// list.
        /// </summary>
        public async Task<List<PriceManager>> PricesAsync() => (orderDetBusiness != null ? await orderDetBusiness.PricesAsync() : null) ?? orderServiceBusiness?.Prices();
        /// <summary>
        /// Blocks the caller until PricesAsync completes. AsyncContext.Run executes it on its own
        /// single-threaded context, so the awaits do not need the caller's synchronization context.
        /// </summary>
        public List<PriceManager> Prices() => AsyncContext.Run(() => PricesAsync());

        public bool VisitorVisible => orderDetBusiness?.VisitorVisible ?? orderServiceBusiness?.VisitorVisible ?? false;
        public bool Visitor2Enable => orderDetBusiness?.Visitor2Enable ?? orderServiceBusiness?.Visitor2Enable?? false;
        public bool Visitor2Checked => orderDetBusiness?.Visitor2Checked ?? orderServiceBusiness?.Visitor2Checked??false;
        public bool TaxEnable => orderDetBusiness?.TaxEnable ?? orderServiceBusiness?.TaxEnable ?? false;
        public bool TaxVisible => orderDetBusiness?.TaxVisible ?? orderServiceBusiness?.TaxVisible??false;
        public bool TaxChecked => orderDetBusiness?.TaxChecked ?? orderServiceBusiness?.TaxChecked??false;
        /// <summary>
        /// For a service row this reads ServiceInfo.VahedName, which is not the same member that
        /// Unit reads.
        /// </summary>
        public string VahedName => orderDetBusiness?.PrdInfo?.VahedName ?? orderServiceBusiness?.ServiceInfo?.VahedName ?? "";
        public bool IsEdit => orderDetBusiness?.IsEdit ?? orderServiceBusiness?.IsEdit ?? false;
        /// <summary>
        /// Goods only, and false on a service row.
        /// </summary>
        public bool isMultivahed => orderDetBusiness?.isMultivahed ?? false;
        public bool IsSerial
        {
            get
            {
                // Comparing with true turns the null from a service row, or from missing PrdInfo,
                // into false.
                return orderDetBusiness?.PrdInfo?.IsSerial == true;
            }
        }
        public string DecimalSumString => orderDetBusiness?.DecimalSumString ?? orderServiceBusiness?.DecimalSumString??"";
        /// <summary>
        /// Goods only. A service row reads an empty string and drops writes.
        /// </summary>
        public string Serial
        {
            get { return orderDetBusiness?.Serial ?? ""; }
            set { 
                if(orderDetBusiness!=null)
                    orderDetBusiness.Serial = value; 
            }
        }
        /// <summary>
        /// Both setter styles in this file, the if-form here and the discard form elsewhere, have
        /// the same effect: one write, to the object that exists.
        /// </summary>
        public decimal VisitorPrice1
        {
            get { return orderDetBusiness?.VisitorPrice1 ?? orderServiceBusiness?.VisitorPrice1 ?? 0; }
            set {
                if (orderDetBusiness != null)
                    orderDetBusiness.VisitorPrice1 = value;
                if (orderServiceBusiness != null)
                    orderServiceBusiness.VisitorPrice1 = value;
            }
        }
        public string DecimalQtString
        {
            get { return orderDetBusiness?.DecimalQtString ?? orderServiceBusiness?.DecimalQtString??""; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.DecimalQtString = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.DecimalQtString = value : default;
            }
        }
        /// <summary>
        /// Goods only. A service row reads Guid.Empty and drops writes.
        /// </summary>
        public Guid TypeGuid
        {
            get { return orderDetBusiness?.TypeGuid ?? Guid.Empty; }
            set { 
                if(orderDetBusiness!=null)
                    orderDetBusiness.TypeGuid = value; 
            }
        }
        public decimal VisitorPrice2
        {
            get
            {
                return orderDetBusiness?.VisitorPrice2 ?? orderServiceBusiness?.VisitorPrice2 ?? 0;
            }
            set
            {
                _ = orderDetBusiness != null ? orderDetBusiness.VisitorPrice2 = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.VisitorPrice2 = value : default;
            }
        }
        public decimal VisitorPrice3
        {
            get { return orderDetBusiness?.VisitorPrice3 ?? orderServiceBusiness?.VisitorPrice3 ?? 0; }
            set { 
                if(orderDetBusiness!=null)
                    orderDetBusiness.VisitorPrice3 = value;
                if (orderServiceBusiness != null)
                    orderServiceBusiness.VisitorPrice3 = value;
            }
        }
        public decimal VisitorPrice4
        {
            get { return orderDetBusiness?.VisitorPrice4 ?? orderServiceBusiness?.VisitorPrice4??0; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.VisitorPrice4 = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.VisitorPrice4 = value : default;
            }
        }
        /// <summary>
        /// These visitor price strings are read from and written to the wrapped object's own text.
        /// They are not formatted from the decimal values here, unlike PriceString or the Hazine
        /// strings.
        /// </summary>
        public string VisitorPrice1String
        {
            get { return orderDetBusiness?.VisitorPrice1String ?? orderServiceBusiness?.VisitorPrice1String??""; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.VisitorPrice1String = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.VisitorPrice1String = value : default;
            }
        }
        public string VisitorPrice2String
        {
            get { return orderDetBusiness?.VisitorPrice2String ?? orderServiceBusiness?.VisitorPrice2String??""; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.VisitorPrice2String = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.VisitorPrice2String = value : default;
            }
        }
        public string VisitorPrice3String
        {
            get { return orderDetBusiness?.VisitorPrice3String ?? orderServiceBusiness?.VisitorPrice3String??""; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.VisitorPrice3String = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.VisitorPrice3String = value : default;
            }
        }
        public string VisitorPrice4String
        {
            get { return orderDetBusiness?.VisitorPrice4String ?? orderServiceBusiness?.VisitorPrice4String??""; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.VisitorPrice4String = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.VisitorPrice4String = value : default;
            }
        }
        /// <summary>
        /// The amount comes from the wrapped object. TaxString is that object's own text, not a
        /// format of this value.
        /// </summary>
        public decimal Tax
        {
            get { return orderDetBusiness?.Tax ?? orderServiceBusiness?.Tax ?? 0; }
            set {
                _ = orderDetBusiness != null ? orderDetBusiness.Tax = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.Tax = value : default;
            }
        }
        /// <summary>
        /// Maps to the Avarez value on whichever object exists, with 0 when neither supplies one.
        /// </summary>
        public decimal Avarez
        {
            get { return orderDetBusiness?.Avarez ?? orderServiceBusiness?.Avarez ?? 0; }
            set { 
                if(orderDetBusiness!=null)
                    orderDetBusiness.Avarez = value;
                if (orderServiceBusiness != null)
                    orderServiceBusiness.Avarez = value;
            }
        }
        public string TaxString
        {
            get { return orderDetBusiness?.TaxString ?? orderServiceBusiness?.TaxString??""; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.TaxString = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.TaxString = value : default;
            }
        }
        public string AvarezString
        {
            get { return orderDetBusiness?.AvarezString ?? orderServiceBusiness?.AvarezString??""; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.AvarezString = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.AvarezString = value : default;
            }
        }
        /// <summary>
        /// Percent forms are float. TaxPercent and AvarezPercent are double, so mixing them in
        /// arithmetic needs a cast.
        /// </summary>
        public float VisitorPrice1Percent
        {
            get { return orderDetBusiness?.VisitorPrice1Percent ?? orderServiceBusiness?.VisitorPrice1Percent ?? 0; }
            set { 
                if(orderDetBusiness!=null)
                    orderDetBusiness.VisitorPrice1Percent = value;
                if (orderServiceBusiness != null)
                    orderServiceBusiness.VisitorPrice1Percent = value;
            }
        }
        public float VisitorPrice2Percent
        {
            get { return orderDetBusiness?.VisitorPrice2Percent ?? orderServiceBusiness?.VisitorPrice2Percent ?? 0; }
            set { 
                if(orderDetBusiness!=null)
                    orderDetBusiness.VisitorPrice2Percent = value;
                if (orderServiceBusiness != null)
                    orderServiceBusiness.VisitorPrice2Percent = value;
            }
        }
        public float VisitorPrice3Percent
        {
            get { return orderDetBusiness?.VisitorPrice3Percent ?? orderServiceBusiness?.VisitorPrice3Percent??0; }
            set { 
                if(orderDetBusiness!=null)
                    orderDetBusiness.VisitorPrice3Percent = value;
                if (orderServiceBusiness != null)
                    orderServiceBusiness.VisitorPrice3Percent = value;
            }
        }
        public float VisitorPrice4Percent
        {
            get { return orderDetBusiness?.VisitorPrice4Percent ?? orderServiceBusiness?.VisitorPrice4Percent ?? 0; }
            set { 
                if(orderDetBusiness!=null)
                    orderDetBusiness.VisitorPrice4Percent = value;
                if (orderServiceBusiness != null)
                    orderServiceBusiness.VisitorPrice4Percent = value;
            }
        }
        /// <summary>
        /// Percent text is forwarded unparsed in both directions.
        /// </summary>
        public string VisitorPrice1PercentString
        {
            get { return orderDetBusiness?.VisitorPrice1PercentString ?? orderServiceBusiness?.VisitorPrice1PercentString??""; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.VisitorPrice1PercentString = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.VisitorPrice1PercentString = value : default;
            }
        }
        public string VisitorPrice2PercentString
        {
            get { return orderDetBusiness?.VisitorPrice2PercentString ?? orderServiceBusiness?.VisitorPrice2PercentString??""; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.VisitorPrice2PercentString = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.VisitorPrice2PercentString = value : default;
            }
        }
        public string VisitorPrice3PercentString
        {
            get { return orderDetBusiness?.VisitorPrice3PercentString ?? orderServiceBusiness?.VisitorPrice3PercentString??""; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.VisitorPrice3PercentString = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.VisitorPrice3PercentString = value : default;
            }
        }
        public string VisitorPrice4PercentString
        {
            get { return orderDetBusiness?.VisitorPrice4PercentString ?? orderServiceBusiness?.VisitorPrice4PercentString??""; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.VisitorPrice4PercentString = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.VisitorPrice4PercentString = value : default;
            }
        }
        /// <summary>
        /// Forwarded text, in the same way as TaxString.
        /// </summary>
        public string TaxPercentString
        {
            get { return orderDetBusiness?.TaxPercentString ?? orderServiceBusiness?.TaxPercentString??""; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.TaxPercentString = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.TaxPercentString = value : default;
            }
        }
        /// <summary>
        /// Links the row to a secondary unit record. DecimalName, DecimalQt and DecimalPrice below
        /// are forwarded alongside it.
        /// </summary>
        public Guid DecimalGuid
        {
            get { return orderDetBusiness?.DecimalGuid ?? orderServiceBusiness?.DecimalGuid ?? Guid.Empty; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.DecimalGuid = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.DecimalGuid = value : default;
            }
        }
        public string DecimalName => orderDetBusiness?.DecimalName ?? orderServiceBusiness?.DecimalName??"";
        /// <summary>
        /// A double, like Quantity. Its text form DecimalQtString is forwarded separately.
        /// </summary>
        public double DecimalQt
        {
            get { return orderDetBusiness?.DecimalQt ?? orderServiceBusiness?.DecimalQt ?? 0; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.DecimalQt = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.DecimalQt = value : default;
            }
        }
        public decimal DecimalPrice
        {
            get { return orderDetBusiness?.DecimalPrice ?? orderServiceBusiness?.DecimalPrice ?? 0; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.DecimalPrice = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.DecimalPrice = value : default;
            }
        }
        /// <summary>
        /// Forwarded in both directions, with 0 when neither object supplies a value.
        /// </summary>
        public double TaxPercent
        {
            get { return orderDetBusiness?.TaxPercent ?? orderServiceBusiness?.TaxPercent ?? 0; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.TaxPercent = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.TaxPercent = value : default;
            }
        }
        public double AvarezPercent
        {
            get { return orderDetBusiness?.AvarezPercent ?? orderServiceBusiness?.AvarezPercent ?? 0; }
            set {
                _ = orderDetBusiness != null ? orderDetBusiness.AvarezPercent = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.AvarezPercent = value : default;
            }
        }
        /// <summary>
        /// The ChangeIn flags are stored only on the wrapped object. The model keeps no copy of
        /// them.
        /// </summary>
        public bool ChangeInPrice
        {
            get { return orderDetBusiness?.ChangeInPrice ?? orderServiceBusiness?.ChangeInPrice ?? false; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.ChangeInPrice = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.ChangeInPrice = value : default;
            }
        }
        public bool ChangeInDiscount
        {
            get { return orderDetBusiness?.ChangeInDiscount ?? orderServiceBusiness?.ChangeInDiscount??false; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.ChangeInDiscount = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.ChangeInDiscount = value : default;
            }
        }
        public bool ChangeInVisitorPrice1
        {
            get { return orderDetBusiness?.ChangeInVisitorPrice1 ?? orderServiceBusiness?.ChangeInVisitorPrice1??false; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.ChangeInVisitorPrice1 = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.ChangeInVisitorPrice1 = value : default;
            }
        }
        public bool ChangeInVisitorPrice2
        {
            get { return orderDetBusiness?.ChangeInVisitorPrice2 ?? orderServiceBusiness?.ChangeInVisitorPrice2??false; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.ChangeInVisitorPrice2 = value : default ;
                _ = orderServiceBusiness != null ? orderServiceBusiness.ChangeInVisitorPrice2 = value : default ;
            }
        }
        public bool ChangeInVisitorPrice3
        {
            get { return orderDetBusiness?.ChangeInVisitorPrice3 ?? orderServiceBusiness?.ChangeInVisitorPrice3??false; }
            set { 
                _ = orderDetBusiness != null ? orderDetBusiness.ChangeInVisitorPrice3 = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.ChangeInVisitorPrice3 = value : default; 
            }
        }
        public bool ChangeInVisitorPrice4
        {
            get { return orderDetBusiness?.ChangeInVisitorPrice4 ?? orderServiceBusiness?.ChangeInVisitorPrice4??false; }
            set 
            {
                _ = orderDetBusiness != null ? orderDetBusiness.ChangeInVisitorPrice4 = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.ChangeInVisitorPrice4 = value : default;
            }
        }
        /// <summary>
        /// Both this and SerialStr are null on a service row, so callers must check before using
        /// them.
        /// </summary>
        public OrderAbadBusiness AbadStr => orderDetBusiness?.AbadStr;
        public List<PrdSerialBusiness> SerialStr => orderDetBusiness?.SerialStr;

        /// <summary>
        /// Goods only. A service row reads Guid.Empty and drops writes.
        /// </summary>
        public Guid DepotGuid
        {
            get { return orderDetBusiness?.DepotGuid ?? Guid.Empty; }
            set { 
                if(orderDetBusiness!=null)
                    orderDetBusiness.DepotGuid = value; 
            }
        }
        /// <summary>
        /// Forwarded text, in the same way as TaxPercentString.
        /// </summary>
        public string AvarezPercentString
        {
            get { return orderDetBusiness?.AvarezPercentString ?? orderServiceBusiness?.AvarezPercentString??""; }
            set {
                _ = orderDetBusiness != null ? orderDetBusiness.AvarezPercentString = value : default;
                _ = orderServiceBusiness != null ? orderServiceBusiness.AvarezPercentString = value : default;
            }
        }
    
        /// <summary>
        /// Idempotent. The first call marks the model disposed, disposes the wrapped object, and
        /// then removes this model's three handlers from it.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            // The flag is set before anything is disposed. If the wrapped object raises its
            // disposal event during its own Dispose, Det_OnDisposed calls back here and returns at
            // once.
            IsDisposed = true;

            // The handlers are still attached at this point, so a disposal event raised by the
            // wrapped object still reaches this model's OnDisposed listeners.
            orderDetBusiness?.Dispose();
            orderServiceBusiness?.Dispose();
            // The field and the property refer to the same object, so either works for detaching.
            if (_orderDetBusiness != null)
            {
                _orderDetBusiness.OnQuantityChanged -= Det_OnQuantityChanged;
                _orderDetBusiness.OnRowSumChanged -= Det_OnRowSumChanged;
                _orderDetBusiness.OnDisposed -= Det_OnDisposed;

            }
            if (orderServiceBusiness != null)
            {
                orderServiceBusiness.OnQuantityChanged -= Det_OnQuantityChanged;
                orderServiceBusiness.OnRowSumChanged -= Det_OnRowSumChanged;
                orderServiceBusiness.OnDisposed -= Det_OnDisposed;
            }
        }

        /// <summary>
        /// Uses the goods object's async check first and falls back to the service object's
        /// synchronous CheckValidation(). The result is null when neither yields one.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> CheckValidationAsync() => (orderDetBusiness != null ? await orderDetBusiness.CheckValidationAsync() : null) ?? orderServiceBusiness?.CheckValidation();
        /// <summary>
        /// Synchronous form that blocks on CheckValidationAsync through AsyncContext.Run, as Prices
        /// does.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidation() => AsyncContext.Run(() => CheckValidationAsync());
    }
}
