/*
 * Shows a horizontal list of products in which the user edits each product's quantity on the
 * current order. A product with a second unit (V2Guid set and V2Qt above zero) also gets controls
 * for that unit. The order is read and written through the host activity's IFactor.Factor. Click
 * handlers find the row from the clicked view's grandparent, update the order line with
 * AddQTAsync, store the order back into Factor, refresh the row and raise SumChanged.
 * Number-picker dialogs send absolute quantities back through Frag_OnValueChanged and SetQtAsync.
 * Each step catches its own exceptions and logs them to WebErrorLog rather than letting them reach
 * the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide;
using IXRIVAN.Classes;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Fragments;
using IXRIVAN.Fragments.Factor;
using IXRIVAN.Interfaces;
using IXRIVAN.ViewAux;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using View = Android.Views.View;
using ViewStates = Android.Views.ViewStates;

namespace IXRIVAN.Adapters
{
    class HorizontalFactorProductAdapter : AppBaseAdapter<ProductCompactBusiness>, ITotalSum, ICustomAdapter<ProductCompactBusiness>, IDependsOnCustomer
    {
        /// <summary>
        /// Created on first read of the Filter property and reused after that.
        /// </summary>
        private ProductFilter filter;
        /// <summary>
        /// Passed to ProductFilter so that filtering works within this product group.
        /// </summary>
        private Guid groupGuid;
        /// <summary>
        /// The fragment that number-picker dialogs take as their target fragment.
        /// </summary>
        private Fragment fragmentParent;
        /// <summary>
        /// Persian culture for number formatting, so inventory and quantities use its digit
        /// grouping and separators.
        /// </summary>
        readonly CultureInfo culture = CultureInfo.CreateSpecificCulture("fa-IR");

        /// <summary>
        /// Any exception while storing the arguments is logged and swallowed, so the adapter can
        /// exist with some of these fields unset.
        /// </summary>
        public HorizontalFactorProductAdapter(IEnumerable<ProductCompactBusiness> products, FragmentActivity context, RecyclerView recycler, Fragment fragmentParent, Guid groupGuid, OrderBusiness order) : base((AppCompatActivity)context, recycler, products)
        {
            try
            {
                this.fragmentParent = fragmentParent;
                this.groupGuid = groupGuid;
                this.order = order;
                // Default depot of the signed-in user. It is read once here and handed to the
                // filter.
                defaultDepot = UserAccBusiness.CurrentUser.DepotGuid;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Reaches the order held by the host activity. Each get and set casts context to IFactor,
        /// so an activity that does not implement it throws on every access.
        /// </summary>
        OrderBusiness Factor
        {
            get => ((IFactor)context).Factor;
            set => ((IFactor)context).Factor = value;
        }

        /// <summary>
        /// Reports zero rows when no item list has been set, rather than throwing.
        /// </summary>
        public override int ItemCount => items?.Count ?? 0;

        /// <summary>
        /// Sets the customer on the stored order and redraws every row, because price display can
        /// depend on the order. Nothing happens when no items are loaded.
        /// </summary>
        public void SetCustomer(Guid customerGuid)
        {
            try
            {
                if (items == null) return;

               order.TafsilGuid = customerGuid;
                NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Built lazily with the group, order and default depot known at that point. Later changes
        /// to those values do not reach a filter that already exists.
        /// </summary>
        public override IFilter<ProductCompactBusiness> Filter => filter ?? (filter = new ProductFilter(this, context, groupGuid, order, defaultDepot));

        /// <summary>
        /// Assigned only in the constructor.
        /// </summary>
        readonly Guid defaultDepot;

        /// <summary>
        /// The order passed in at construction. SetCustomer, the filter and the IsTemp check in
        /// OnCreateViewHolder use it, while the click handlers go through Factor.
        /// </summary>
        private readonly OrderBusiness order;

        /// <summary>
        /// Raised through OnInventoryChanged after every quantity change, so listeners can
        /// recompute order totals.
        /// </summary>
        public event EventHandler SumChanged;

        /// <summary>
        /// Applies a relative change to one product's line in cls and returns cls. Returns null
        /// when the product Guid is empty, so callers that assign the result to Factor can end up
        /// storing null; when anything throws, the error is logged and cls is returned as it is.
        /// </summary>
        private async Task<OrderBusiness> AddQTAsync(Guid ProductGuid, float Count, float Count2, Guid vGuid, OrderBusiness cls, bool fromEditText)
        {
            // Records the last step reached, and the catch block logs it.
            int line = 0;
            try
            {
                if (ProductGuid == Guid.Empty) return null;
                ProductCompactBusiness item = await ProductCompactBusiness.GetAsync(ProductGuid);
                line = 1;
                bool isexisted = false;
                // Only the first line that matches the product is changed. The loop stops there.
                foreach (OrderDetailBusiness _item in cls.ListKala)
                {
                    if (_item != null && _item.ProductGuid == ProductGuid)
                    {
                        line = 2;
                        isexisted = true;
                        // Count and Count2 are deltas, not totals. For example, Quantity 3 with
                        // Count -1 becomes 2, and the price is then recalculated with
                        // SellPrice(2).
                        _item.Quantity += Count;
                        _item.VGuid = vGuid;
                        _item.V2Qt += Count2;
                        _item.Price = item.SellPrice(_item.Quantity);
                        // A line whose quantity reaches zero or below is disposed. For example,
                        // Quantity 1 with Count -1 gives 0 and the line is disposed.
                        if (_item.Quantity <= 0) _item.Dispose();
                        break;
                    }
                }
                line = 3;
                // A new line is created only for a positive change. A decrease on a product that
                // is not on the order does nothing.
                if (!isexisted)
                    if (Count > 0 || Count2 > 0)
                    {
                        var det = cls.AddDet(true, item.Guid);
                        det.Quantity = Count;
                        det.orderDetBusiness.VGuid = vGuid;
                        det.Quantity2 = Count2;
                    }

                line = 4;
                return cls;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, line.ToString());
                return cls;
            }
        }

        async void btn_qt_click(object sender, EventArgs ea)
        {
            try
            {
                // Assumes the button sits two levels below the cell's root view, which is the view
                // the RecyclerView knows.
                View itemView = (View)((View)sender).Parent.Parent;
                // The position is looked up at click time because a recycled view holder can show
                // a different product than the one it was created for. RecyclerView returns -1 for
                // a view with no adapter position, and the next check rejects it.
                int position = recycler.GetChildAdapterPosition(itemView);
                if (position < 0 || position > items.Count - 1) return;

                OrderBusiness cls = Factor;
                var button = (PersianTextView)sender;
                var item = items[position];

                // The button text decides the direction, so increase1 and decrease1 share this
                // handler.
                if (button.Text.Contains("+"))
                {
                    // Products with a second unit change only the second-unit amount, by the
                    // inverse of V2Qt per tap, and keep the primary quantity delta at zero.
                    if (item.V2Guid != Guid.Empty && item.V2Qt > 0)
                        cls = await AddQTAsync(item.Guid, 0, 1 / item.V2Qt, item.V2Guid, cls, false);
                    else
                        cls = await AddQTAsync(item.Guid, 1, 0, Guid.Empty, cls, false);
                }
                else
                {
                    if (item.V2Guid != Guid.Empty && item.V2Qt > 0)
                        cls = await AddQTAsync(item.Guid, 0, -1 / item.V2Qt, item.V2Guid, cls, false);
                    else
                        cls = await AddQTAsync(item.Guid, -1, 0, Guid.Empty, cls, false);
                }

                // Writes the order back to the activity. Its quantities are then read by
                // OnBindViewHolder for the refreshed row.
                Factor = cls;
                NotifyItemChanged(position);
                OnInventoryChanged(new EventArgs());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Handler for the second-unit buttons. Each tap moves the primary quantity by one full
        /// V2Qt. For example, with V2Qt 12, "+" on quantity 5 gives 17.
        /// </summary>
        async void DecInc2_Click(object sender, EventArgs e)
        {
            int line = 0;
            try
            {
                View itemView = (View)((View)sender).Parent.Parent;
                line = 1;
                ProductsFactorViewHolder vh = (ProductsFactorViewHolder)recycler.GetChildViewHolder(itemView);
                line = 2;
                int position = recycler.GetChildAdapterPosition(itemView);
                // With items null, the comparison is false, so the null case passes this check.
                // items[position] then throws and the error is logged with the line reached.
                if (position < 0 || position >= items?.Count) return;
                line = 3;
                ProductCompactBusiness item = items[position];
                line = 4;
                OrderBusiness cls = Factor;
                line = 5;
                PersianTextView button = (PersianTextView)sender;
                line = 6;
                if (button.Text.Contains("+"))
                {
                    cls = await AddQTAsync(item.Guid, item.V2Qt, 0, item.V2Guid, cls, false);
                    line = 7;
                }
                else
                {
                    cls = await AddQTAsync(item.Guid, -item.V2Qt, 0, item.V2Guid, cls, false);
                    line = 8;
                }

                Factor = cls;
                line = 9;
                NotifyItemChanged(position);
                line = 10;
                OnInventoryChanged(new EventArgs());
                line = 11;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
            }
        }

        /// <summary>
        /// Receives absolute quantities from a number-picker dialog and applies them to the order
        /// the dialog passes in (e.Pishfactor). The result is stored in Factor.
        /// </summary>
        private async void Frag_OnValueChanged(object sender, ProductValueChangedEventArgs e)
        {
            try
            {
                Factor = await SetQtAsync(e.ProductGuid, e.Qt, e.Qt2, e.vGuid, e.Pishfactor);
                OnInventoryChanged(new EventArgs());
                // Redraws every row because the event does not carry the row position.
                NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Opens the product detail dialog for the tapped image's row, after rejecting positions
        /// outside the list.
        /// </summary>
        private void Image_Click(object sender, EventArgs e)
        {
            try
            {
                View itemView = (View)((View)sender).Parent.Parent;
                int position = recycler.GetChildAdapterPosition(itemView);
                if (position >= items.Count || position < 0) return;
                ProductDetailDialogFragment.NewInstance(items[position].Guid).Show(context.SupportFragmentManager, "productDetail");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Fills a recycled cell from scratch. Every visibility and text is set on both branches,
        /// so no value from a previous product stays on the cell.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            int line = 0;
            try
            {
                ProductsFactorViewHolder vh = holder as ProductsFactorViewHolder;
                line = 1;
                if (items == null) return;
                ProductCompactBusiness item = items[position];
                line = 2;
                if (item == null) return;
                vh.Code.Text = item.IdProduct;
                line = 3;
                // Any exception before a later step leaves the remaining views with their old
                // values. The line counter shows where binding stopped.
                vh.EditIcon.SetColorFilter(Color.DarkOrange);
                line = 4;
                vh.Name.Text = item.Name;
                line = 5;
                vh.Inventory.Text = item.Amount.ToString(culture);
                line = 6;
                SetupPrice(vh, item);
                line = 7;
                // A product counts as having a second unit only when both its unit Guid and a
                // positive conversion factor are present. This is the same test the "+"/"-"
                // handler uses.
                if (item.V2Guid != Guid.Empty && item.V2Qt > 0)
                {
                    vh.Increase2.Visibility = ViewStates.Visible;
                    vh.Decrease2.Visibility = ViewStates.Visible;
                    vh.Value2.Visibility = ViewStates.Visible;
                    // With a second unit, the label has no amount in it. Without one, it shows the
                    // amount inline.
                    vh.InventoryLabel.Text = $"موجودی";
                }
                else
                {
                    vh.Increase2.Visibility = ViewStates.Gone;
                    vh.Decrease2.Visibility = ViewStates.Gone;
                    vh.Value2.Visibility = ViewStates.Gone;
                    vh.InventoryLabel.Text = $"موجودی: {item.Amount.ToString(culture)}";
                }
                line = 9;

                // Quantities come from the first order line for this product. A product without a
                // line shows "0" in both fields.
                var orderItem = Factor.ListKala?.Where(x => x.ProductGuid == item.Guid)
                    .FirstOrDefault();
                if (orderItem == null)
                {
                    vh.Value.Text = "0";
                    vh.Value2.Text = "0";
                }
                else
                {
                    vh.Value.Text = orderItem.Quantity.ToString("N", culture);
                    // The second-unit value is derived from the primary quantity. For example,
                    // quantity 24 with V2Qt 12 is shown as 2 with two decimals.
                    vh.Value2.Text = (orderItem.Quantity / item.V2Qt).ToString("N2", culture);
                }

                line = 10;
                // Glide's Thumbnail(0.1f) first shows a copy at one tenth of the size while the
                // full picture loads. A product with no picture path gets the placeholder
                // drawable.
                if (!string.IsNullOrEmpty(item.PicFullPath))

                    Glide.With(vh.Image).Load(item.PicFullPath).Thumbnail(0.1f).Into(vh.Image);
                else
                    Glide.With(vh.Image).Load(Resource.Drawable.noitem_shop).Into(vh.Image);
                line = 11;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line{line}");
            }
        }

        /// <summary>
        /// Handlers are attached once here, when a cell is created, rather than on each bind, so
        /// recycled cells do not pile up duplicate subscriptions.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            try
            {
                View itemView = LayoutInflater.From(parent.Context)
                    .Inflate(Resource.Layout.product_horizontal_factor_cell, parent, false);
                PersianTextView decrease1 = itemView.FindViewById<PersianTextView>(Resource.Id.btn_decrease1);
                PersianTextView increase1 = itemView.FindViewById<PersianTextView>(Resource.Id.btn_increase1);
                PersianTextView value1 = itemView.FindViewById<PersianTextView>(Resource.Id.txt_value);
                PersianTextView decrease2 = itemView.FindViewById<PersianTextView>(Resource.Id.btn_decrease2);
                PersianTextView increase2 = itemView.FindViewById<PersianTextView>(Resource.Id.btn_increase2);
                PersianTextView value2 = itemView.FindViewById<PersianTextView>(Resource.Id.txt_value2);
                ImageView img = itemView.FindViewById<ImageView>(Resource.Id.pic);
                ConstraintLayout priceContainer = itemView.FindViewById<ConstraintLayout>(Resource.Id.btnPriceContainer);

                // Quantity buttons and the value fields respond only when the order is temporary.
                // Otherwise the quantities are read-only, while the image and price area stay
                // clickable.
                if (order.IsTemp)
                {
                    increase1.Click += btn_qt_click;
                    decrease1.Click += btn_qt_click;
                    increase2.Click += DecInc2_Click;
                    decrease2.Click += DecInc2_Click;
                    value1.Click += Value_Click;
                    value2.Click += Value2_Click;
                }

                img.Click += Image_Click;
                priceContainer.Click += PriceContainer_Click;
                return new ProductsFactorViewHolder(itemView);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // A failed inflation returns null to the RecyclerView after logging.
                return null;
            }
        }

        /// <summary>
        /// Exceptions thrown by SumChanged subscribers are logged here and do not reach the click
        /// handler that raised it.
        /// </summary>
        private void OnInventoryChanged(EventArgs e)
        {
            try
            {
                SumChanged?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Opens the order-line dialog for this product on the current order. Only negative
        /// positions are rejected here.
        /// </summary>
        private void PriceContainer_Click(object sender, EventArgs e)
        {
            try
            {
                View itemView = (View)((View)sender).Parent.Parent;
                int position = recycler.GetChildAdapterPosition(itemView);
                if (position >= 0)
                {
                    FactorItemDialogFragment.NewInstance(Factor.Guid, items[position].Guid, null).
                        Show(context.SupportFragmentManager, "detailPicker");
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Sets absolute values rather than deltas. A positive Qt overwrites the first matching
        /// line's quantity, unit and second quantity. A Qt of zero disposes the matching lines the
        /// loop reaches. Nothing is created for zero.
        /// </summary>
        private async Task<OrderBusiness> SetQtAsync(Guid prdGuid, float Qt, float Qt2, Guid vGuid, OrderBusiness cls)
        {
            int line = 0;
            try
            {
                // The order is passed to the lookup along with the product Guid.
                var product = await ProductCompactBusiness.GetAsync(prdGuid, cls);
                var isexisted = false;
                line = 1;
                // When cls is null, no existing line is searched. With a positive Qt, a new line
                // is still added.
                if (cls != null)
                    foreach (OrderDetailBusiness _item in cls.ListKala)
                    {
                        if (_item == null) continue;
                        if (_item.ProductGuid == prdGuid && Qt > 0)
                        {
                            line = 2;
                            _item.Quantity = Qt;
                            _item.VGuid = vGuid;
                            _item.V2Qt = Qt2;
                            isexisted = true;
                            break;
                        }
                        if (_item.ProductGuid == prdGuid && Qt == 0)
                            _item.Dispose();
                    }

                line = 3;
                if (!isexisted && Qt > 0)
                {
                    line = 4;
                    // The new line is added to the order held in Factor, while the method returns
                    // cls.
                    var det = Factor.AddDet(true, product.Guid);
                    line = 5;
                    det.Quantity = Qt;
                    det.orderDetBusiness.VGuid = vGuid;
                    det.Quantity2 = Qt2;
                    line = 6;
                }
                return cls;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"line:{line}");
                return cls;
            }
        }

        /// <summary>
        /// Shows the list price and, when the product has a nonzero discount price, strikes the
        /// list price through and shows the discount price beside it.
        /// </summary>
        private void SetupPrice(ProductsFactorViewHolder vh, ProductCompactBusiness product)
        {
            try
            {
                string sellprice = "";
                decimal discountprice = product.DiscountPrice(0);
                // A zero discount price means no discount. The discounted view is made Invisible
                // rather than Gone, so the cell layout does not shift.
                if (discountprice == 0M)
                {
                    vh.DiscountedPrice.Visibility = ViewStates.Invisible;
                    // The strike-through flag is cleared explicitly because a recycled cell may
                    // still have it from a discounted product.
                    vh.Price.PaintFlags &= ~PaintFlags.StrikeThruText;
                    vh.Price.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.text_2_dark)));
                }
                else
                {
                    vh.DiscountedPrice.Visibility = ViewStates.Visible;
                    vh.Price.PaintFlags |= PaintFlags.StrikeThruText;
                    vh.Price.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.black_color)));
                    vh.DiscountedPrice.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.text_2_dark)));

                    sellprice = discountprice.ToString("N0");
                    // A price is wrapped in parentheses only when it is not the customer's last
                    // price and the order's price type is PoleDarKhastm. In every other case it is
                    // shown as it is.
                    vh.DiscountedPrice.Text = product.IsLastPriceForCustomer || Factor.PriceType != EnPriceType.PoleDarKhastm ? sellprice : $"({sellprice})";
                }

                // Both prices are read with an argument of 0 and formatted with no decimals.
                sellprice = product.SellPrice(0).ToString("N0");
                vh.Price.Text = product.IsLastPriceForCustomer || Factor.PriceType != EnPriceType.PoleDarKhastm ? sellprice : $"({sellprice})";

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Opens a number picker for the primary unit of the tapped row. The dialog reports its
        /// result through Frag_OnValueChanged.
        /// </summary>
        void Value_Click(object sender, EventArgs e)
        {
            int line = 0;
            try
            {
                View itemView = (View)((View)sender).Parent.Parent;
                line = 1;
                ProductsFactorViewHolder vh = (ProductsFactorViewHolder)recycler.GetChildViewHolder(itemView);
                line = 2;
                int position = recycler.GetChildAdapterPosition(itemView);
                line = 3;
                // The position is not range-checked here. A -1 position throws on items[position],
                // and the error is logged with the step reached.
                NumberPickerDialogFragment frag = NumberPickerDialogFragment.NewInstance(items[position].Guid, items[position].V2Guid, Factor, NumberPickerDialogFragment.VahedSelect.V1);
                line = 4;
                frag.SetTargetFragment(fragmentParent, 0);
                line = 5;
                // Each click subscribes the handler on a new dialog instance, so each dialog
                // raises its own result once through this handler.
                frag.OnValueChanged += Frag_OnValueChanged;
                line = 6;
                frag.Show(context.SupportFragmentManager, "numberPicker");
                line = 7;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
            }
        }

        /// <summary>
        /// Same flow as Value_Click, but it opens the picker for the second unit and shows it
        /// through the parent fragment's activity.
        /// </summary>
        void Value2_Click(object sender, EventArgs e)
        {
            try
            {
                View itemView = (View)((View)sender).Parent.Parent;
                ProductsFactorViewHolder vh = (ProductsFactorViewHolder)recycler.GetChildViewHolder(itemView);
                int position = recycler.GetChildAdapterPosition(itemView);
                NumberPickerDialogFragment frag = NumberPickerDialogFragment.NewInstance(items[position].Guid, items[position].V2Guid, Factor, NumberPickerDialogFragment.VahedSelect.V2); 
                frag.SetTargetFragment(fragmentParent, 0);
                frag.OnValueChanged += Frag_OnValueChanged;
                frag.Show(fragmentParent.Activity.SupportFragmentManager, "numberPicker");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Looks up each cell's views once, so binding does not search the view tree again.
        /// </summary>
        class ProductsFactorViewHolder : RecyclerView.ViewHolder
        {
            public ProductsFactorViewHolder(View view) : base(view)
            {
                Decrease = view.FindViewById<PersianTextView>(Resource.Id.btn_decrease1);
                Increase = view.FindViewById<PersianTextView>(Resource.Id.btn_increase1);
                Value = view.FindViewById<PersianTextView>(Resource.Id.txt_value);

                Decrease2 = view.FindViewById<PersianTextView>(Resource.Id.btn_decrease2);
                Increase2 = view.FindViewById<PersianTextView>(Resource.Id.btn_increase2);
                Value2 = view.FindViewById<PersianTextView>(Resource.Id.txt_value2);

                Name = view.FindViewById<PersianTextView>(Resource.Id.name);
                Code = view.FindViewById<PersianTextView>(Resource.Id.code);
                Image = view.FindViewById<ImageView>(Resource.Id.pic);
                Price = view.FindViewById<PersianTextView>(Resource.Id.price);
                DiscountedPrice = view.FindViewById<PersianTextView>(Resource.Id.discounted);
                Inventory = view.FindViewById<PersianTextView>(Resource.Id.inventory);
                InventoryLabel = view.FindViewById<PersianTextView>(Resource.Id.field1Label);
                EditIcon = view.FindViewById<ImageView>(Resource.Id.imgEdit);
                PriceContainer = view.FindViewById<ConstraintLayout>(Resource.Id.btnPriceContainer);
            }

            public PersianTextView Decrease { get; set; }
            public PersianTextView Increase { get; set; }
            public PersianTextView Value { get; set; }
            public PersianTextView Decrease2 { get; set; }
            public PersianTextView Increase2 { get; set; }
            public PersianTextView Value2 { get; set; }
            public PersianTextView Name { get; set; }
            public ImageView Image { get; set; }
            public PersianTextView Price { get; set; }
            /// <summary>
            /// Has no setter, so it is assigned only in the constructor.
            /// </summary>
            public PersianTextView DiscountedPrice { get; }
            public PersianTextView Inventory { get; set; }
            public PersianTextView InventoryLabel { get; set; }
            public ImageView EditIcon { get; set; }
            public ConstraintLayout PriceContainer { get; set; }
            public PersianTextView Code { get; set; }
        }
    }
}
