/*
 * Shows products as large grid rows and lets the user change how many of each is on the current
 * order (Factor), which the hosting activity holds and this adapter reads through IFactor. Plus
 * and minus taps and the number-picker dialog update order lines through AddQT or SetQT, then
 * store the resulting order back into Factor. Each change rebinds the affected row and raises
 * SumChanged so totals elsewhere can refresh. Rows are bound from the current Factor's lines, so
 * the displayed count always reflects the last assigned Factor. Every handler logs its exceptions
 * instead of letting them escape.
 */
using System;
using System.Globalization;
using System.Linq;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using Java.Net;
using IXRIVAN.Classes;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Fragments;
using IXRIVAN.Fragments.Factor;
using IXRIVAN.Interfaces;
using IXRIVAN.ViewAux;
using PacketParser.Entities;

namespace IXRIVAN.Adapters
{
    /// <summary>
    /// The order passed to the constructor and the Factor exposed by the activity are held
    /// separately. The stored order decides whether rows are editable, seeds the filter and
    /// receives the customer in SetCustomer. Factor is what the quantity handlers read, update and
    /// reassign.
    /// </summary>
    internal class LargeGridFactorProductAdapter : AppBaseAdapter<ProductCompactBusiness>, ITotalSum
        , IDependsOnCustomer
    {
        #region Filter

        /// <summary>
        /// Product group handed to ProductFilter when the filter is first created.
        /// </summary>
        private Guid groupGuid;
        /// <summary>
        /// Created lazily by the Filter getter and reused afterwards, so later changes to groupGuid
        /// or order do not reach it.
        /// </summary>
        private ProductFilter filter;
        /// <summary>
        /// Target fragment for the number-picker dialog; its activity's fragment manager is used to
        /// show it.
        /// </summary>
        private Fragment fragmentParent;
        private OrderBusiness order;

        /// <summary>
        /// Used only to format the two count texts in OnBindViewHolder; prices are formatted with
        /// the thread's current culture instead.
        /// </summary>
        private readonly CultureInfo culture = CultureInfo.CreateSpecificCulture("fa-IR");
        /// <summary>
        /// Depot of the signed-in user, read once in the constructor and passed to ProductFilter.
        /// </summary>
        private readonly Guid defaultDepot;

        public LargeGridFactorProductAdapter(System.Collections.Generic.IEnumerable<ProductCompactBusiness> products,
            FragmentActivity context, RecyclerView recycler, Fragment fragmentParent, Guid groupGuid,
            OrderBusiness order) : base((AppCompatActivity)context, recycler, products)
        {
            try
            {
                this.fragmentParent = fragmentParent;
                this.groupGuid = groupGuid;
                this.order = order;
                // If this read throws, the exception is logged and the adapter is still created,
                // with defaultDepot left at its default.
                defaultDepot = UserAccBusiness.CurrentUser.DepotGuid;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Reports zero rows while items is null instead of throwing.
        /// </summary>
        public override int ItemCount => items?.Count ?? 0;

        /// <summary>
        /// Delegates to the hosting activity, which must implement IFactor; otherwise the cast
        /// throws on every get or set. Reading it twice may return different objects if the
        /// activity has replaced the order in between.
        /// </summary>
        public OrderBusiness Factor
        {
            get => ((IFactor) context).Factor;
            set => ((IFactor) context).Factor = value;
        }

        /// <summary>
        /// Sets the customer on the stored order, not on Factor, and then rebinds every row.
        /// </summary>
        public void SetCustomer(Guid customerGuid)
        {
            try
            {
                order.TafsilGuid = customerGuid;

                NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion

        /// <summary>
        /// Builds the filter on first access with the values captured at that moment.
        /// </summary>
        public override IFilter<ProductCompactBusiness> Filter
        {
            get
            {
                if (filter == null)
                {
                    filter = new ProductFilter(this, context, groupGuid, order, defaultDepot);
                }

                return filter;
            }
        }

        /// <summary>
        /// Raised by OnInventoryChanged after each quantity change made in this adapter.
        /// </summary>
        public event EventHandler SumChanged;

        #region Events Handles

        /// <summary>
        /// Adds signed deltas to the product's line in cls, creating the line when needed, and
        /// returns cls. On an exception it logs it and returns cls as it is, and cls must not be null
        /// when a new line has to be added. The position argument is not read.
        /// </summary>
        private OrderBusiness AddQT(Guid prdGuid, float Count, float Count2, Guid VGuid, OrderBusiness cls, int position)
        {
            // prphase records how far the method got, and the log entry reports that step if an
            // exception occurs.
            int prphase = 0;
            try
            {
                // Fetched before the search so that a new line can take the product's Guid. If the
                // lookup returns null, the exception raised when a line is added is logged and cls
                // is returned unchanged.
                ProductCompactBusiness prd = ProductCompactBusiness.Get(prdGuid);
                prphase = 1;

                prphase = 2;
                bool found = false;

                prphase = 3;
                // A null cls or an empty ListKala skips the search and goes straight to adding a
                // new line.
                if (cls?.ListKala?.Count > 0)
                {
                    foreach (OrderDetailBusiness detail in cls.ListKala)
                    {
                        if (detail.ProductGuid == prdGuid)
                        {
                            found = true;
                            // Both counts are changed by signed deltas, so the same path serves
                            // plus (positive) and minus (negative). Only the first matching line
                            // is changed because of the break.
                            detail.Quantity += Count;
                            detail.V2Qt += Count2;
                            detail.VGuid = VGuid;
                            // A line that reaches zero or less is disposed. For example, Quantity
                            // 1 with a delta of -1 gives 0 and disposes the line. The V2Qt total
                            // alone does not trigger this.
                            if (detail.Quantity <= 0)
                            {
                                detail.Dispose();
                            }

                            break;
                        }
                    }
                }

                prphase = 4;
                // A missing line is created only for a positive delta, so pressing minus on a
                // product that is not in the order changes nothing.
                if (!found && (Count > 0 || Count2 > 0))
                {
                    EntityCache.Business.OrderDepot.OrderDetModel det = cls.AddDet(true, prd.Guid);
                    det.orderDetBusiness.ProductGuid = prd.Guid;
                    det.Quantity = Count;
                    det.orderDetBusiness.VGuid = VGuid;
                    det.Quantity2 = Count2;
                }

                prphase = 5;
                return cls;
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp, "Line:" + prphase);
            }

            return cls;
        }

        /// <summary>
        ///     Item changed by user in number picker dialog
        /// </summary>
        private void Frag_OnValueChanged(object sender, ProductValueChangedEventArgs e)
        {
            try
            {
                // The dialog replies with absolute quantities rather than deltas, so SetQT
                // replaces the line's values. The order carried in the event is used for any new
                // line, and the result becomes the new Factor.
                Factor = SetQT(e.ProductGuid, e.Qt, e.Qt2, e.vGuid, e.Pishfactor);
                OnInventoryChanged(new EventArgs());

                // The row is found again by product Guid, because filtering may have moved it
                // since the dialog opened.
                int position = items.FindIndex(x => x.Guid == e.ProductGuid);
                NotifyItemChanged(position);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        ///     When Plus or Minus Was Pressed
        /// </summary>
        private void IncDec_Click(object sender, EventArgs ea)
        {
            int phase = 0;
            try
            {
                // The button is assumed to sit two levels below the row's root view in the layout.
                // GetChildAdapterPosition returns -1 for a view that is not bound, and the bounds
                // check below rejects that.
                var row = (View) ((View) sender).Parent.Parent;
                phase = 1;

                int h = recycler.GetChildAdapterPosition(row);
                phase = 2;
                if (h >= items.Count || h < 0)
                {
                    return;
                }

                phase = 3;
                var product = items[h];
                phase = 4;

                OrderBusiness ord = Factor;

                phase = 5;
                var OrderCount = (PersianTextView) sender;
                phase = 6;
                // Plus and minus share this handler and are told apart by whether the tapped text
                // contains "+".
                if (OrderCount.Text.Contains("+"))
                {
                    phase = 7;
                    // For a product with a second unit (V2Guid set and V2Qt positive), the
                    // first-row buttons leave Quantity alone and step V2Qt by 1 / V2Qt. Otherwise
                    // they step Quantity by one.
                    if (product.V2Guid != Guid.Empty && product.V2Qt > 0)
                    {
                        // The result replaces the whole Factor; when AddQT fails it returns the
                        // order it was given, so Factor is kept.
                        ord = AddQT(product.Guid, 0, 1 / product.V2Qt, product.V2Guid, ord, h);
                    }
                    else
                    {
                        ord = AddQT(product.Guid, 1, 0, Guid.Empty, ord, h);
                    }

                    phase = 8;
                }
                else
                {
                    phase = 9;
                    if (product.V2Guid != Guid.Empty && product.V2Qt > 0)
                    {
                        // Mirror of the plus branch with a negative step. As in AddQT, a line is
                        // removed only when its Quantity drops to zero or below.
                        ord = AddQT(product.Guid, 0, -1 / product.V2Qt, product.V2Guid, ord, h);
                    }
                    else
                    {
                        ord = AddQT(product.Guid, -1, 0, Guid.Empty, ord, h);
                    }

                    phase = 10;
                }

                // Assigning back is what makes the change visible to the activity, even when AddQT
                // changed a line of the same object.
                Factor = ord;
                phase = 11;

                // Only the tapped row is rebound, and then listeners are told that totals may have
                // changed.
                NotifyItemChanged(h);
                phase = 12;

                OnInventoryChanged(new EventArgs());
                phase = 13;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "Line:" + phase);
            }
        }

        /// <summary>
        /// Second-unit buttons step Quantity by one whole second unit. For example, with V2Qt 12,
        /// plus adds 12 to Quantity and minus subtracts 12. The line's VGuid is set to the
        /// product's V2Guid.
        /// </summary>
        private void IncDec2_Click(object sender, EventArgs ea)
        {
            try
            {
                var row = (View) ((View) sender).Parent.Parent;
                int h = recycler.GetChildAdapterPosition(row);
                OrderBusiness ord = Factor;
                var OrderCount = (PersianTextView) sender;
                // Factor and the sender are read before this check, but nothing changes if the
                // position is outside the list.
                if (h < 0 || h >= items.Count)
                {
                    return;
                }

                var product = items[h];
                if (OrderCount.Text.Contains("+"))
                {
                    ord = AddQT(product.Guid, product.V2Qt, 0, product.V2Guid, ord, h);
                }
                else
                {
                    ord = AddQT(product.Guid, -product.V2Qt, 0, product.V2Guid, ord, h);
                }

                Factor = ord;
                NotifyItemChanged(h);

                OnInventoryChanged(new EventArgs());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion

        #region Specials

        /// <summary>
        /// Rows are recycled, so every visibility, text and paint setting below is written in both
        /// branches. Otherwise a previous product's state would remain on the row.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // phPlace marks the last step reached, and the log records it together with the
            // serialized Factor.
            int phPlace = 0;
            try
            {
                var vh = holder as MediumGridProductViewHolder;
                phPlace = 1;

                ProductCompactBusiness item = items[position];

                phPlace = 2;
                SetupPrice(vh, item);

                phPlace = 3;
                vh.EditIcon.SetColorFilter(Color.DarkOrange);

                phPlace = 4;
                vh.Name.Text = item.Name;

                phPlace = 5;
                // The second-unit controls appear only when the product has both V2Guid and a
                // positive V2Qt. In that case they take the description's place. Invisible keeps
                // their layout space in the other case.
                if (item.V2Guid != Guid.Empty && item.V2Qt > 0)
                {
                    vh.Minus2.Visibility = ViewStates.Visible;
                    vh.Plus2.Visibility = ViewStates.Visible;
                    vh.OrderCount2.Visibility = ViewStates.Visible;
                    vh.Description.Visibility = ViewStates.Gone;
                }
                else
                {
                    vh.Minus2.Visibility = ViewStates.Invisible;
                    vh.Plus2.Visibility = ViewStates.Invisible;
                    vh.OrderCount2.Visibility = ViewStates.Invisible;
                    vh.Description.Visibility = ViewStates.Visible;
                }

                phPlace = 6;
                vh.Description.Text = item.Description;

                phPlace = 7;
                // Looks up the product's line in the current Factor. If Factor is null, the
                // null-conditional gives a null line and both counts show "0".
                OrderDetailBusiness orderDetailItem = Factor?.ListKala.Where(x => x.ProductGuid == item.Guid)
                    .FirstOrDefault();

                phPlace = 8;
                if (orderDetailItem == null)
                {
                    vh.OrderCount.Text = "0";
                    vh.OrderCount2.Text = "0";
                }
                else
                {
                    vh.OrderCount.Text = orderDetailItem.Quantity.ToString("N", culture);
                    // The second count is derived from the first. For example, Quantity 24 with
                    // V2Qt 12 shows 2, written with two decimals in fa-IR format.
                    vh.OrderCount2.Text = (orderDetailItem.Quantity / item.V2Qt).ToString("N2", culture);
                }

                phPlace = 9;


                // Remote paths are loaded through a Java URL with a thumbnail at a tenth of full
                // size shown first. Other paths go to Glide as plain strings.
                if (item.PicFullPath.StartsWith("http"))
                {
                    Glide.With(vh.ProductImage)
                        .Load(new URL(item.PicFullPath))
                        .Thumbnail(0.1f)
                        .Into(vh.ProductImage);
                    phPlace = 10;
                }
                else
                {
                    Glide.With(vh.ProductImage)
                        .Load(item.PicFullPath)
                        .Into(vh.ProductImage);
                    phPlace = 11;
                }



                // Stock is shown only when the current user has the Product_SeeMojoodi access
                // flag; otherwise the view is hidden.
                if (UserAccBusiness.CurrentUser.UserAccess.Product.Product_SeeMojoodi)
                {
                    vh.Mojodi.Text = "موجودی: " + item.Amount;
                }
                else
                {
                    vh.Mojodi.Visibility = ViewStates.Gone;
                }
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp,
                    "Line" + phPlace + " Factor:" + (Factor?.ToString(Newtonsoft.Json.Formatting.None) ?? "Is Null"));
            }
        }

        /// <summary>
        /// Click handlers are attached here, once per created holder, rather than in
        /// OnBindViewHolder. Rebinding a recycled row therefore never stacks extra handlers. Each
        /// handler finds its product from the clicked view's current adapter position.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            try
            {
                View itemView = LayoutInflater.From(parent.Context)
                    .Inflate(Resource.Layout.prod_largegrid_row, parent, false);

                var productImage = itemView.FindViewById<ImageView>(Resource.Id.productImage);
                var plusBtn = itemView.FindViewById<PersianTextView>(Resource.Id.plusBtn);
                var minusBtn = itemView.FindViewById<PersianTextView>(Resource.Id.minusBtn);
                var itemCount = itemView.FindViewById<PersianTextView>(Resource.Id.itemCount);
                var plusBtn2 = itemView.FindViewById<PersianTextView>(Resource.Id.plusBtn2);
                var minusBtn2 = itemView.FindViewById<PersianTextView>(Resource.Id.minusBtn2);
                var itemCount2 = itemView.FindViewById<PersianTextView>(Resource.Id.itemCount2);
                var container = itemView.FindViewById<ConstraintLayout>(Resource.Id.elementContainer);

                // Count buttons and count texts respond only when the stored order is temporary.
                // The detail container and image stay clickable either way.
                if (order.IsTemp)
                {
                    plusBtn.Click += IncDec_Click;
                    minusBtn.Click += IncDec_Click;
                    plusBtn2.Click += IncDec2_Click;
                    minusBtn2.Click += IncDec2_Click;
                    itemCount.Click += OrderCount_Click;
                    itemCount2.Click += OrderCount2_Click;
                }

                container.Click += PriceContainer_Click;

                productImage.Click += ProductImage_Click;

                return new MediumGridProductViewHolder(itemView);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            // Reached only after a logged exception, so the caller receives a null holder in that
            // case.
            return null;
        }

        /// <summary>
        /// Called after every quantity change in this adapter, so SumChanged listeners can
        /// recompute totals.
        /// </summary>
        protected void OnInventoryChanged(EventArgs e)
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

        private void OrderCount_Click(object sender, EventArgs e)
        {
            try
            {
                var v = (View) ((View) sender).Parent.Parent;
                RecyclerView.ViewHolder child = recycler.GetChildViewHolder(v);
                int position = recycler.GetChildAdapterPosition(v);
                // Rejects the -1 returned for an unbound row and any index past the list.
                if (position <= -1 || position >= items?.Count)
                {
                    return;
                }

                // Opens the picker in first-unit mode for the tapped product, passing the current
                // Factor.
                var fullScreenDialog = NumberPickerDialogFragment.NewInstance(items[position].Guid,
                    items[position].V2Guid, Factor, NumberPickerDialogFragment.VahedSelect.V1);

                fullScreenDialog.SetTargetFragment(fragmentParent, 0);
                // Removing before adding keeps Frag_OnValueChanged attached exactly once to this
                // dialog instance.
                fullScreenDialog.OnValueChanged -= Frag_OnValueChanged;
                fullScreenDialog.OnValueChanged += Frag_OnValueChanged;

                fullScreenDialog.Show(fragmentParent.Activity.SupportFragmentManager, "numberPicker");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void OrderCount2_Click(object sender, EventArgs e)
        {
            // Starts at -10 so the log entry shows whether the failure happened before the adapter
            // position was read.
            int position = -10;
            try
            {
                var v = (View) ((View) sender).Parent.Parent;
                RecyclerView.ViewHolder child = recycler.GetChildViewHolder(v);
                position = recycler.GetChildAdapterPosition(v);
                // Same as OrderCount_Click but opens the picker in second-unit mode.
                var fullScreenDialog = NumberPickerDialogFragment.NewInstance(items[position].Guid,
                    items[position].V2Guid, Factor, NumberPickerDialogFragment.VahedSelect.V2);

                fullScreenDialog.SetTargetFragment(fragmentParent, 0);
                fullScreenDialog.OnValueChanged -= Frag_OnValueChanged;
                fullScreenDialog.OnValueChanged += Frag_OnValueChanged;

                fullScreenDialog.Show(fragmentParent.Activity.SupportFragmentManager, "numberPicker");
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp, $"position:{position}//ItemCount:{items?.Count ?? 0}");
            }
        }

        private void PriceContainer_Click(object sender, EventArgs e)
        {
            try
            {
                var v = (View) ((View) sender).Parent.Parent;
                int h = recycler.GetChildAdapterPosition(v);
                if (h < 0 || h >= items.Count)
                {
                    return;
                }

                // Opens the line detail dialog for the current Factor and the tapped product.
                FactorItemDialogFragment.NewInstance(Factor.Guid, items[h].Guid)
                    .Show(context.SupportFragmentManager, "detailPicker");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void ProductImage_Click(object sender, EventArgs e)
        {
            try
            {
                var v = (View) ((View) sender).Parent.Parent;
                int h = recycler.GetChildAdapterPosition(v);
                if (h < 0 || h >= items.Count)
                {
                    return;
                }

                // Opens the product detail dialog for the tapped row's product.
                ProductDetailDialogFragment.NewInstance(items[h].Guid)
                    .Show(context.SupportFragmentManager, "productDetail");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Overwrites the matching line in Factor's ListKala with the given absolute values. A
        /// quantity of zero disposes the line, and a positive quantity with no matching line adds a
        /// new one to cls. cls is returned either way, unchanged if an exception was logged.
        /// </summary>
        private OrderBusiness SetQT(Guid Guid, float Qt, float Qt2, Guid VGuid, OrderBusiness cls)
        {
            int prstep = 0;
            try
            {
                ProductCompactBusiness prd = ProductCompactBusiness.Get(Guid, "");
                prstep = 1;
                bool found = false;
                if (Factor.ListKala != null)
                {
                    foreach (OrderDetailBusiness detail in Factor.ListKala)
                    {
                        // The first matching line with a positive Qt takes all three values, and
                        // the search stops there.
                        if (detail != null && detail.ProductGuid == Guid && Qt > 0)
                        {
                            prstep = 3;
                            detail.Quantity = Qt;
                            prstep = 4;
                            detail.V2Qt = Qt2;
                            prstep = 5;
                            detail.VGuid = VGuid;
                            prstep = 6;
                            found = true;
                            break;
                        }

                        // When Qt is zero, every matching line is disposed and the loop keeps
                        // going. A negative Qt matches neither branch and changes nothing.
                        if (detail != null && detail.ProductGuid == Guid && Qt == 0)
                        {
                            prstep = 9;
                            detail.Dispose();
                        }
                    }
                }

                prstep = 10;
                // For example, Qt 3 for a product not yet in the order adds a line with Quantity
                // 3. Qt 0 for such a product adds nothing.
                if (!found && Qt > 0)
                {
                    prstep = 12;
                    EntityCache.Business.OrderDepot.OrderDetModel det = cls.AddDet(true, prd.Guid);
                    det.Quantity = Qt;
                    prstep = 15;
                    det.orderDetBusiness.VGuid = VGuid;
                    det.Quantity2 = Qt2;
                    prstep = 20;
                }

                return cls;
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp, "Line" + prstep);
            }

            return cls;
        }

        private void SetupPrice(MediumGridProductViewHolder vh, ProductCompactBusiness product)
        {
            try
            {
                string discountPriceString = "";
                // A zero discount price means there is no discount. The strike-through and colours
                // are then reset, because a recycled row may still carry them from a discounted
                // product.
                decimal discountPrice = product.DiscountPrice(0);
                if (discountPrice == decimal.Zero)
                {
                    vh.DiscountedPrice.Visibility = ViewStates.Invisible;
                    vh.Price.PaintFlags &= ~PaintFlags.StrikeThruText;
                    vh.Price.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.black_jheshmak)));
                }
                else
                {
                    vh.DiscountedPrice.Visibility = ViewStates.Visible;
                    vh.Price.PaintFlags |= PaintFlags.StrikeThruText;
                    vh.Price.SetTextColor(new Color(ContextCompat.GetColor(context, Resource.Color.raisindark)));
                    vh.DiscountedPrice.SetTextColor(
                        new Color(ContextCompat.GetColor(context, Resource.Color.black_jheshmak)));
                    discountPriceString = discountPrice.ToString("N0");
                    // The price is wrapped in parentheses only when Factor uses customer pricing
                    // and the product's price is not the customer's last price. Otherwise it is
                    // plain. For example, 125000 becomes "(125,000)" in the first case under a
                    // culture that groups with commas.
                    vh.DiscountedPrice.Text =
                        product.IsLastPriceForCustomer || Factor.PriceType != EnPriceType.CustomerPrice
                            ? discountPriceString
                            : $"({discountPriceString})";
                }

                // The sell price follows the same parenthesis rule as the discount price. With a
                // discount it appears struck through next to the discounted price.
                discountPriceString = product.SellPrice(0).ToString("N0");
                vh.Price.Text = product.IsLastPriceForCustomer || Factor.PriceType != EnPriceType.CustomerPrice
                    ? discountPriceString
                    : $"({discountPriceString})";
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion

        #region viewholder

        /// <summary>
        /// Looks up each view once when the holder is created, so binding does not search the row
        /// again. The ids match the ones OnCreateViewHolder uses to attach click handlers.
        /// </summary>
        private class MediumGridProductViewHolder : RecyclerView.ViewHolder
        {
            public MediumGridProductViewHolder(View itemView) : base(itemView)
            {
                ProductImage = itemView.FindViewById<ImageView>(Resource.Id.productImage);
                Price = itemView.FindViewById<PersianTextView>(Resource.Id.priceTextView);
                DiscountedPrice = itemView.FindViewById<PersianTextView>(Resource.Id.discountedPriceTextView);
                Name = itemView.FindViewById<PersianTextView>(Resource.Id.productNameTextView);
                Plus = itemView.FindViewById<PersianTextView>(Resource.Id.plusBtn);
                Minus = itemView.FindViewById<PersianTextView>(Resource.Id.minusBtn);
                OrderCount = itemView.FindViewById<PersianTextView>(Resource.Id.itemCount);
                Plus2 = itemView.FindViewById<PersianTextView>(Resource.Id.plusBtn2);
                Minus2 = itemView.FindViewById<PersianTextView>(Resource.Id.minusBtn2);
                OrderCount2 = itemView.FindViewById<PersianTextView>(Resource.Id.itemCount2);
                Description = itemView.FindViewById<PersianTextView>(Resource.Id.descriptionTV);
                EditIcon = itemView.FindViewById<ImageView>(Resource.Id.editIV);
                PriceContainer = itemView.FindViewById<ConstraintLayout>(Resource.Id.elementContainer);
                Mojodi = itemView.FindViewById<PersianTextView>(Resource.Id.mojodi);
            }

            public ImageView ProductImage { get; set; }
            public PersianTextView Price { get; set; }
            /// <summary>
            /// Has no setter, so it can only be assigned in the constructor.
            /// </summary>
            public PersianTextView DiscountedPrice { get; }
            public PersianTextView Name { get; set; }
            public PersianTextView OrderCount { get; set; }
            public PersianTextView Plus { get; set; }
            public PersianTextView Minus { get; set; }

            public PersianTextView OrderCount2 { get; set; }
            public PersianTextView Plus2 { get; set; }
            public PersianTextView Minus2 { get; set; }
            public PersianTextView Description { get; set; }
            public ImageView EditIcon { get; set; }
            public ConstraintLayout PriceContainer { get; set; }
            public PersianTextView Mojodi { get; set; }
        }

        #endregion

        public void ChangePriceLevel(EnPriceType level)
        {
            try
            {
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
