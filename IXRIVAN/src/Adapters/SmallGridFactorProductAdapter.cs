/*
 * Binds products to a small-grid RecyclerView used to build an order. Each cell shows the name,
 * the price (struck through when discounted), the quantity already in the order and the image.
 * Clicks travel from the view holder to RecyclerViewListClicked, which dispatches to +/- steps, a
 * quantity picker, an order-line dialog or a product dialog. Quantity edits change the activity's
 * order, reached through IFactor as Factor, then redraw the row and raise SumChanged. The
 * edit-enabled check, the customer and the filter all use the order passed to the constructor,
 * which is a separate reference from Factor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using IXRIVAN.Classes;
using IXRIVAN.Classes.Misc;
using IXRIVAN.DAL;
using IXRIVAN.Fragments;
using IXRIVAN.Fragments.Factor;
using IXRIVAN.Interfaces;
using IXRIVAN.ViewAux;
using PacketParser.Entities;

namespace IXRIVAN.Adapters
{
    internal class SmallGridFactorProductAdapter : AppBaseAdapter<ProductCompactBusiness>, ITotalSum, IDependsOnCustomer, IRecyclerViewClickListener
    {
        /// <summary>
        /// Caches one cell's views and forwards clicks on six of them to Listener, together with
        /// the holder's current adapter position.
        /// </summary>
        private class SmallGridProductViewHolder: RecyclerView.ViewHolder, View.IOnClickListener
        {
            public ImageView ProductImage { get; }
            public PersianTextView Price { get; }
            public PersianTextView DiscountedPrice { get; }
            public PersianTextView Name { get; }
            public PersianTextView OrderCount { get; }
            public PersianTextView Plus { get; }
            public PersianTextView Minus { get; }
            public ImageView EditIcon { get;  }
            public ConstraintLayout PriceContainer { get; }
            public IRecyclerViewClickListener Listener { get; set; }
            
            public SmallGridProductViewHolder(View itemView) : base(itemView)
            {
                ProductImage = itemView.FindViewById<ImageView>(Resource.Id.productIV);
                Price = itemView.FindViewById<PersianTextView>(Resource.Id.priceTV);
                DiscountedPrice = itemView.FindViewById<PersianTextView>(Resource.Id.discountedPriceTV);
                Name = itemView.FindViewById<PersianTextView>(Resource.Id.nameTV);
                Plus = itemView.FindViewById<PersianTextView>(Resource.Id.plusTV);
                Minus = itemView.FindViewById<PersianTextView>(Resource.Id.minusTV);
                OrderCount = itemView.FindViewById<PersianTextView>(Resource.Id.sellCountTV);
                EditIcon = itemView.FindViewById<ImageView>(Resource.Id.editIconIV);
                PriceContainer = itemView.FindViewById<ConstraintLayout>(Resource.Id.detailContainer);

                Plus.SetOnClickListener(this);
                Minus.SetOnClickListener(this);
                OrderCount.SetOnClickListener(this);
                EditIcon.SetOnClickListener(this);
                PriceContainer.SetOnClickListener(this);
                ProductImage.SetOnClickListener(this);
            }

            public void OnClick(View v)
            {
                // Each holder reports to the adapter that created it.
                Listener?.RecyclerViewListClicked(v, this.AdapterPosition);
            }
        }
        
        
        
        /// <summary>
        /// Passed to ProductFilter when the filter is first built.
        /// </summary>
        private readonly Guid GroupGuid;
        private readonly OrderBusiness order;
        private ProductFilter filter;
        private Fragment fragmentParent;
        /// <summary>
        /// The current user's depot, read once at construction and handed to ProductFilter.
        /// </summary>
        private readonly Guid defaultAnbar;


        public SmallGridFactorProductAdapter(IEnumerable<ProductCompactBusiness> products, FragmentActivity context,
            RecyclerView recycler, Fragment fragmentParent, Guid groupgGuid, OrderBusiness order) : base((AppCompatActivity)context, recycler, products)
        {
            using (var perfLogger = new PerfMonitor(".ctor"))
            {
                try
                { 
                    this.fragmentParent = fragmentParent;
                    GroupGuid = groupgGuid;
                    this.order = order;
                    // If reading the current user throws, the exception is logged and defaultAnbar
                    // stays Guid.Empty, while the earlier fields keep their values.
                    defaultAnbar = UserAccBusiness.CurrentUser.DepotGuid;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        
        /// <summary>
        /// A null list yields zero rows instead of throwing.
        /// </summary>
        public override int ItemCount => items?.Count ?? 0;

        /// <summary>
        /// Reads and writes go through the context cast to IFactor, so the hosting activity owns
        /// the order; a context that does not implement IFactor throws on access.
        /// </summary>
        public OrderBusiness Factor
        {
            get => ((IFactor) context).Factor;
            set => ((IFactor) context).Factor = value;
        }

        public void SetCustomer(Guid customerGuid)
        {
            using (var perfLogger = new PerfMonitor(nameof(SetCustomer)))
            {
                int line = default;
                try
                {
                    order.TafsilGuid = customerGuid;
                    // Rebinds every row after the constructor order gets the new customer.
                    NotifyDataSetChanged();

                    line = 3;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"line:{line}");
                }
            }
        }
        /// <summary>
        /// Built lazily on first access and reused afterwards.
        /// </summary>
        public override IFilter<ProductCompactBusiness> Filter => 
            filter ?? (filter = new ProductFilter(this, context, GroupGuid, order, defaultAnbar));


        public event EventHandler SumChanged;

        /// <summary>
        /// Adds Count (which may be negative) to the first order line for the product. It also
        /// grows the second-unit quantity when that line already has one, and disposes the line
        /// when its quantity drops to zero or below. If no line exists and Count is positive, a new
        /// line is added; for example, Count -1 with no line leaves the order unchanged.
        /// </summary>
        private OrderBusiness AddQT(Guid prdGuid, float Count, OrderBusiness cls,bool fromEditText)
        {
            using (var perfLogger = new PerfMonitor("AddQT"))
            {
                try
                {
                    ProductCompactBusiness product = ProductCompactBusiness.Get(prdGuid, null, cls);

                    var findInsertedBefore = false;
                    foreach (OrderDetailBusiness det in cls.ListKala)
                    {
                        if (det == null || det.ProductGuid != prdGuid)
                        {
                            continue;
                        }
                        findInsertedBefore = true;
                        det.Quantity += Count;
                        if (det.VGuid != Guid.Empty && det.V2Qt > 0)
                        {
                            // Example: Count 1 and product.V2Qt 12 raise V2Qt by 12; with Count -1
                            // it falls by 12.
                            det.V2Qt += Count * product.V2Qt;
                        }

                        if (det.Quantity <= 0)
                        {
                            det.Dispose();
                        }
                        // Only the first matching line is changed.
                        break;
                    }
                    if (!findInsertedBefore && Count > 0)
                    {
                        var det = cls.AddDet(true, product.Guid);
                        det.Quantity = Count;
                    }

                    return cls;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // A null return lets callers fall back to the current order with ?? Factor.
                    return null;
                }
            }
        }

        public bool IsDisposed { get; set; }

        /// <summary>
        /// Receives the exact quantity chosen in the number picker. It applies that quantity to the
        /// order carried in the event args, stores the result as Factor, raises SumChanged and
        /// redraws the product's row.
        /// </summary>
        private void Frag_OnValueChanged(object sender, ProductValueChangedEventArgs e)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    // SetQT returns null on failure, and then the activity's order is kept.
                    Factor = SetQT(e.ProductGuid, e.Qt, e.Pishfactor) ?? Factor;
                    OnInventoryChanged(EventArgs.Empty);
                    NotifyItemChanged(items.FindIndex(x => x.Guid == e.ProductGuid));
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Steps the product's quantity by one in either direction. The line variable records how
        /// far the method got so that the error log can show it.
        /// </summary>
        private void IncDec_Click(int position,bool isIncrease)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                int line = default;
                 try
                 {
                     line = 1;
                     // AdapterPosition is -1 while a holder is not bound to a position; such
                     // clicks, and any position outside the list, are ignored.
                     if (position < 0 || position >= items.Count)
                     {
                         return;
                     }
                     line = 2;
                     OrderBusiness faktor = Factor;
                     line = 3;

                     line = 4;
                     Guid productGuid = items[position].Guid;
                    line = 5;
                    if (isIncrease)
                    {
                        faktor = AddQT(productGuid,1, faktor, false);
                        line = 6;
                    }
                    else
                    {
                        faktor = AddQT(productGuid,-1, faktor, false);
                        line = 7;
                    }

                    line = 8;
                    // If AddQT failed the current order is kept.
                    Factor = faktor ?? Factor;
                    line = 9;
                    // The row is redrawn before SumChanged is raised, so listeners see the updated
                    // Factor.
                    NotifyItemChanged(position);
                    line = 10;
                    OnInventoryChanged(EventArgs.Empty);
                    line = 11;
                 }
                 catch (Exception ex)
                 {
                     WebErrorLog.ErrorLogInstance.StartLog(ex,$@"Line:{line}");
                 }
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                var vh = holder as SmallGridProductViewHolder;
                var product = items[position];

                vh.EditIcon.SetColorFilter(Color.DarkOrange);

                vh.Name.Text = product.Name;
                // Shows the quantity of the first matching line, or 0 when the product is not in
                // the order. PacketParser.Text.DecimalPoint is shown as "/"; with a point
                // separator, for example, 2.5 displays as 2/5.
                vh.OrderCount.Text = Factor.ListKala.Where(e => e.ProductGuid == product.Guid).Select(e => e.Quantity)
                    .FirstOrDefault().ToString().Replace(PacketParser.Text.DecimalPoint, "/");

                SetupPrice(vh, product);

                if (!string.IsNullOrEmpty(product.PicFullPath))
                {
                    // Thumbnail(0.1f) shows a preview at a tenth of the size while the full image
                    // loads.
                    Glide.With(vh.ProductImage).Load(product.PicFullPath).Thumbnail(0.1f).Into(vh.ProductImage);
                }
                else
                {
                    // Loading the placeholder also replaces the image a recycled holder still
                    // shows from an earlier product.
                    Glide.With(vh.ProductImage).Load(Resource.Drawable.placeholder)
                        .Into(vh.ProductImage);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            using (var perfLogger = new PerfMonitor())
            {
                try
                {
                    View itemView = LayoutInflater.From(parent.Context)
                        .Inflate(Resource.Layout.factorSellProductSmallGridItem, parent, false);

                    // Setting Listener to this adapter routes every cell click into
                    // RecyclerViewListClicked.
                    return new SmallGridProductViewHolder(itemView) { Listener = this };
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        protected void OnInventoryChanged(EventArgs e)
        {
            using (var perfLogger = new PerfMonitor())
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
        }

        private void OrderCount_Click(int position)
        {
            using (var perfLogger = new PerfMonitor())
            {
                try
                {
                    if (position < 0 || position >= items.Count)
                    {
                        return;
                    }
                    // Opens a quantity picker for this product on the current order, starting in
                    // the first unit.
                    NumberPickerDialogFragment picker = NumberPickerDialogFragment
                        .NewInstance(items[position].Guid, items[position].V2Guid, Factor, NumberPickerDialogFragment.VahedSelect.V1);
                    // SetTargetFragment ties the dialog to the fragment that hosts the list.
                    picker.SetTargetFragment(fragmentParent, 0);
                    // Removing the handler before adding it keeps exactly one Frag_OnValueChanged
                    // subscription on the picker.
                    picker.OnValueChanged -= Frag_OnValueChanged;
                    picker.OnValueChanged += Frag_OnValueChanged;
                    picker.Show(context.SupportFragmentManager, "numberPicker");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        private void PriceContainer_Click(int position)
        {
            using (var perfLogger = new PerfMonitor())
            {
                try
                {
                    if (position < 0 || position >= items.Count)
                    {
                        return;
                    }
                    FactorItemDialogFragment factorItemDialogFragment =
                        FactorItemDialogFragment.NewInstance(Factor.Guid, items[position].Guid, null);
                    factorItemDialogFragment.Show(context.SupportFragmentManager, "detailPicker");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        private void ProductImage_Click(int position)
        {
            using (var perfLogger = new PerfMonitor())
            {
                try
                {
                    if (position < 0 || position >= items.Count)
                    {
                        return;
                    }
                    ProductDetailDialogFragment productDetailDialogFragment =
                        ProductDetailDialogFragment.NewInstance(items[position].Guid);
                    productDetailDialogFragment.Show(context.SupportFragmentManager, "productDetail");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Sets an exact quantity instead of adding one. When Qt &gt; 0, the first matching line
        /// takes Qt and the loop stops. When Qt == 0, every matching line is disposed, because the
        /// loop keeps running. When no line matched and Qt &gt; 0, a new line is added; for
        /// example, Qt 3 with no line gives a new line of 3. A negative Qt changes nothing.
        /// </summary>
        private OrderBusiness SetQT(Guid PrdGuid, float Qt, OrderBusiness cls)
        {
            using (var perfLogger = new PerfMonitor())
            {
                try
                {
                    ProductCompactBusiness Product = ProductCompactBusiness.Get(PrdGuid, null, cls);

                    bool findInsertedBefore = false;
                    foreach (OrderDetailBusiness det in cls.ListKala)
                    {
                        if (det != null && det.ProductGuid == PrdGuid && Qt > 0)
                        {
                            det.Quantity = Qt;
                            findInsertedBefore = true;
                            break;
                        }
                        if (det.ProductGuid == PrdGuid && Qt == 0)
                        {
                            det.Dispose();
                        }
                    }
                    if (!findInsertedBefore && Qt > 0)
                    {
                        var det = cls.AddDet(true, Product.Guid);
                        det.Quantity = Qt;
                    }

                    return cls;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        private void SetupPrice(SmallGridProductViewHolder vh, ProductCompactBusiness product)
        {
            using (var perfLogger = new PerfMonitor())
            {
                try
                {
                    string priceString = "";

                    OrderBusiness f = Factor;

                    // A zero discount price means there is no discount: the discounted text is
                    // hidden and the regular price is shown in black without strike-through.
                    // Otherwise the regular price is struck through in red and the discounted
                    // price is shown in black.
                    decimal discountedPrice = product.DiscountPrice(0);
                    if (discountedPrice == decimal.Zero)
                    {
                        vh.DiscountedPrice.Visibility = ViewStates.Invisible;
                        // The flag is cleared explicitly because a recycled holder may still carry
                        // the strike-through from a discounted product.
                        vh.Price.PaintFlags &= ~PaintFlags.StrikeThruText;
                        vh.Price.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(context,
                            Resource.Color.colorBlack)));
                    }
                    else
                    {
                        vh.DiscountedPrice.Visibility = ViewStates.Visible;
                        vh.Price.PaintFlags |= PaintFlags.StrikeThruText;
                        vh.Price.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(context,
                            Resource.Color.red)));
                        vh.DiscountedPrice.SetTextColor(new Color(AndroidX.Core.Content.ContextCompat.GetColor(context,
                            Resource.Color.colorBlack)));

                        // "N0" formats with group separators and no decimals, so 12500.4 shows as
                        // 12,500 under a comma-grouping culture.
                        priceString = discountedPrice.ToString("N0");

                        // Wrapped in parentheses only when the order's price type is
                        // TemporaryLastOrder and this price is not the customer's last price; for
                        // example, 12,500 shows as (12,500).
                        vh.DiscountedPrice.Text = product.IsLastPriceForCustomer
                                                  || f.PriceType != EnPriceType.TemporaryLastOrder
                            ? priceString
                            : $"({priceString})";
                    }

                    // The regular price is always written, whether or not there is a discount.
                    priceString = product.SellPrice(0).ToString("N0");

                    vh.Price.Text = product.IsLastPriceForCustomer
                                    || f.PriceType != EnPriceType.TemporaryLastOrder
                        ? priceString
                        : $"({priceString})";
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }



        /// <summary>
        /// Dispatches a cell click by view type. A PersianTextView reading "+" or "-" steps the
        /// quantity, and the sellCountTV view opens the picker; all three act only while the
        /// constructor order IsTemp. Only the product image ImageView opens product details, so
        /// clicks on the edit icon match no case.
        /// </summary>
        public void RecyclerViewListClicked(View v, int position)
        {
            using (var perfLogger = new PerfMonitor())
            {
                try
                {
                    switch (v)
                    {
                        case PersianTextView textView:
                            if (textView.Text == "+" && order.IsTemp)
                            {
                                IncDec_Click(position,true);
                            }
                            else if (textView.Text == "-" && order.IsTemp)
                            {
                                IncDec_Click(position,false);
                            }
                            else if (textView.Id == Resource.Id.sellCountTV && order.IsTemp)
                            {
                                OrderCount_Click(position);
                            }
                            break;
                        case ImageView _ when v.Id == Resource.Id.productIV:
                            ProductImage_Click(position);
                            break;
                        // Opens the line dialog whatever the order's IsTemp state.
                        case ConstraintLayout _:
                            PriceContainer_Click(position);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
    }
}
