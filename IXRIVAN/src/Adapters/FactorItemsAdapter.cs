/*
 * Shows the lines of the order held by the hosting activity in a RecyclerView, one row per entry
 * of Factor.ListKala. The adapter keeps no copy of the lines: Factor reads and writes the order
 * through the activity's IFactor implementation on each access, so the row count and row contents
 * follow whatever order the activity holds at that moment. OnCreateViewHolder inflates a row and
 * wires the delete and edit buttons, but only for a temporary order. The click handlers work out
 * the row position at click time from the button's parent view. OnBindViewHolder fills the cached
 * views of FactorItemsViewHolder, and a delete asks the fragment to recompute its totals.
 */
using System;
using Android.App;
using Android.Views;
using Android.Graphics;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using IXRIVAN.Fragments.Factor;
using IXRIVAN.Interfaces;
using PacketParser.Entities;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;

namespace IXRIVAN.Adapters
{
    class FactorItemsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Must implement IFactor, since Factor casts it on each access; it also supplies the
        /// colours read through ContextCompat.GetColor in OnBindViewHolder.
        /// </summary>
        private Activity context;
        /// <summary>
        /// Receives OnSumChanged after a delete, and its ChildFragmentManager hosts the edit
        /// dialog.
        /// </summary>
        private FactorExtraFragment frag;
        /// <summary>
        /// Maps a clicked row view back to its adapter position and is passed on to the edit
        /// dialog.
        /// </summary>
        private RecyclerView recycler;

        public FactorItemsAdapter(Activity context, RecyclerView recycler, FactorExtraFragment frag)
        {
            using (new PerfMonitor())
            {
                try
                {
                    this.context = context;
                    this.recycler = recycler;
                    this.frag = frag;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Reads and writes the order on the activity through IFactor instead of holding it, so a
        /// context that does not implement IFactor throws InvalidCastException at first use.
        /// </summary>
        OrderBusiness Factor
        {
            get
            {
                return ((IFactor)context).Factor;
            }
            set
            {
                ((IFactor)context).Factor = value;
            }
        }

        /// <summary>
        /// A null ListKala counts as an empty list, so the RecyclerView shows no rows.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                if (Factor.ListKala == null)
                {
                    return 0;
                }
                return Factor.ListKala.Count;
            }
        }

        /// <summary>
        /// Handles the delete button of any row. The row is found from the button's parent view, so
        /// the button must sit directly inside the row view that the RecyclerView holds.
        /// </summary>
        void Delete_Click(object sender, EventArgs e)
        {
            using (new PerfMonitor())
            {
                try
                {
                    var viewparent = ((View)sender).Parent as View;
                    int position = recycler.GetChildAdapterPosition(viewparent);
                    // GetChildAdapterPosition gives -1 for a view that is not a current child row
                    // or whose position is pending, and the click is then ignored.
                    if (position < 0)
                    {
                        return;
                    }
                    // The line is disposed, then the RecyclerView is told that this position is
                    // gone, and then the fragment updates its totals. For a null entry the
                    // null-conditional skips Dispose, but the removal notice and the total update
                    // still run.
                    Factor.ListKala[position]?.Dispose();
                    NotifyItemRemoved(position);
                    frag.OnSumChanged(new EventArgs());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            using (new PerfMonitor())
            {
                // step records the last stage reached, so the log written by the catch points to
                // where binding failed; for example, Line:8 means formatting RowSum threw.
                var step = 0;
                try
                {
                    // A missing or disposed order leaves the row showing whatever it was bound to
                    // before.
                    if (Factor == null || Factor.IsDisposed)
                    {
                        return;
                    }

                    step = 1;
                    // The as cast yields null for another holder type; the first view access then
                    // throws and is logged with step 5.
                    var viewholder = holder as FactorItemsViewHolder;
                    step = 2;
                    OrderDetailBusiness item = null;
                    step = 3;
                    item = Factor.ListKala[position];
                    step = 4;
                    var kala = item.PrdInfo;
                    step = 5;
                    // Falls back from the product's name to the line's own ProductName and then to
                    // a fixed placeholder text, so a line without product info still shows a
                    // label.
                    viewholder.Name.Text = kala?.Name ?? item?.ProductName ?? "خطا";
                    step = 6;
                    viewholder.Name.SetTextColor(Color.Blue);
                    step = 7;
                    // When kala is null the unit part is empty and the text ends in a space, e.g.
                    // "3 ".
                    viewholder.OrderCount.Text = item.QuantityString + " " + kala?.VahedName;
                    step = 8;
                    // N0 formats with group separators and no decimals under the current culture;
                    // for example, 1234567 becomes 1,234,567 in an English culture.
                    viewholder.TotalPrice.Text = item.RowSum.ToString("N0");
                    step = 9;
                    viewholder.Price.Text = item.PriceString;
                    step = 10;
                    viewholder.Discount.Text = item.DiscountString;
                    step = 11;
                    if (!string.IsNullOrEmpty(item.DiscountPercentString))
                    {
                        step = 12;
                        // DiscountPercent is cleared when the string is empty, so a recycled
                        // row does not keep the percentage from an earlier item.
                        viewholder.DiscountPercent.Text = item.DiscountPercentString + "%";
                    }
                    else
                    {
                        viewholder.DiscountPercent.Text = string.Empty;
                    }
                    // Only an opening parenthesis is added, so position 0 shows "(1" and position
                    // 9 shows "(10".
                    viewholder.RowNo.Text = "(" + (position + 1).ToString();
                    // The second quantity is shown only when V2QtString has text. It is hidden
                    // again otherwise, because the holder may come from a row that showed it.
                    if (!string.IsNullOrEmpty(item.V2QtString))
                    {
                        step = 15;
                        viewholder.OrderCount2.Visibility = ViewStates.Visible;
                        step = 16;
                        viewholder.OrderCount2.Text = item.V2QtString + " " + kala?.V2Name;
                        step = 17;
                    }
                    else
                    {
                        viewholder.OrderCount2.Visibility = ViewStates.Gone;
                    }
                    if (string.IsNullOrEmpty(item.Description))
                    {
                        step = 18;
                        // The description and its divider are hidden together, and the text is
                        // reset so a recycled holder does not keep an earlier item's description.
                        viewholder.Description.Visibility = viewholder.Divider2.Visibility = ViewStates.Gone;
                        step = 19;
                        viewholder.Description.Text = item.Description ?? string.Empty;
                        step = 20;
                    }
                    else
                    {
                        viewholder.Description.Visibility = viewholder.Divider2.Visibility = ViewStates.Visible;
                        viewholder.Description.Text = item.Description;
                    }

                    step = 21;
                    // Rows alternate by position. Odd positions (the second, fourth, and so on)
                    // get clr_Gray4 with the plus dotted dividers, and even positions get
                    // clr_Gray3 with the normal ones. Both branches set all three views, so a
                    // recycled row does not keep the other style.
                    if ((position % 2) == 1)
                    {
                        viewholder.Parent.SetBackgroundColor(new Color(ContextCompat.GetColor(context, Resource.Color.clr_Gray4)));
                        step = 22;
                        viewholder.Divider1.SetBackgroundResource(Resource.Drawable.dottedline_plus);
                        step = 23;
                        viewholder.Divider2.SetBackgroundResource(Resource.Drawable.dottedline_plus);
                        step = 24;
                    }
                    else
                    {
                        step = 25;
                        viewholder.Parent.SetBackgroundColor(new Color(ContextCompat.GetColor(context, Resource.Color.clr_Gray3)));
                        viewholder.Divider1.SetBackgroundResource(Resource.Drawable.dottedline_normal);
                        step = 26;
                        viewholder.Divider2.SetBackgroundResource(Resource.Drawable.dottedline_normal);
                        step = 27;
                    }
                    step = 28;
                    // The delete icon is tinted on each bind, whether or not a click handler was
                    // attached to it.
                    viewholder.Delete.SetColorFilter(Color.DarkRed);
                    step = 29;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{step}");
                }
            }
        }

        /// <summary>
        /// Runs once per created holder, not once per bind, so the click handlers attached here
        /// serve every position the holder is later bound to.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            using (new PerfMonitor())
            {
                try
                {
                    var itemView = LayoutInflater.From
                        (parent.Context).
                        Inflate
                        (Resource.Layout.item_factor_item_list, parent, false);

                    var deleteButton = itemView.FindViewById<ImageView>(Resource.Id.btnDelete);
                    var editButton = itemView.FindViewById<ImageView>(Resource.Id.btnEdit);
                    // The buttons are wired only for a temporary order; for any other order the
                    // icons are still inflated, but clicking them does nothing. IsTemp is read
                    // when the holder is created, so existing holders keep their wiring if the
                    // flag changes later.
                    if (Factor.IsTemp)
                    {
                        deleteButton.Click += Delete_Click;
                        editButton.Click += Edit_Click;
                    }

                    return new FactorItemsViewHolder(itemView);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // After logging, a null holder is returned when inflation or lookup fails.
                    return null;
                }
            }
        }

        /// <summary>
        /// Opens the line editor dialog for the clicked row, passing the order Guid and that line's
        /// ProductGuid. The row position is resolved the same way as in Delete_Click, and -1 is
        /// ignored.
        /// </summary>
        void Edit_Click(object sender, EventArgs e)
        {
            using (new PerfMonitor())
            {
                try
                {
                    var viewparent = ((View)sender).Parent as View;
                    int position = recycler.GetChildAdapterPosition(viewparent);
                    if (position < 0)
                    {
                        return;
                    }
                    FactorItemDialogFragment.NewInstance(Factor.Guid, Factor.ListKala[position].ProductGuid, recycler).Show(frag.ChildFragmentManager, "FactorItem");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Looks up each row view once when the holder is created, so binding only sets text,
        /// colours and visibility.
        /// </summary>
        private class FactorItemsViewHolder : RecyclerView.ViewHolder
        {
            public FactorItemsViewHolder(View itemView) : base(itemView)
            {
                TotalPrice = itemView.FindViewById<ViewAux.PersianTextView>(Resource.Id.total_price);
                Price = itemView.FindViewById<ViewAux.PersianTextView>(Resource.Id.price);
                OrderCount = itemView.FindViewById<ViewAux.PersianTextView>(Resource.Id.quantity);
                // ItemView is the base-class property holding the same view that was passed to the
                // constructor.
                OrderCount2 = ItemView.FindViewById<ViewAux.PersianTextView>(Resource.Id.quantity2);
                Discount = itemView.FindViewById<ViewAux.PersianTextView>(Resource.Id.discount);
                DiscountPercent = itemView.FindViewById<ViewAux.PersianTextView>(Resource.Id.discount_percent);
                Description = itemView.FindViewById<ViewAux.PersianTextView>(Resource.Id.description);
                Name = itemView.FindViewById<ViewAux.PersianTextView>(Resource.Id.name);
                Delete = itemView.FindViewById<ImageView>(Resource.Id.btnDelete);
                Parent = itemView.FindViewById<ConstraintLayout>(Resource.Id.parent);
                Divider1 = itemView.FindViewById<FrameLayout>(Resource.Id.divider1);
                Divider2 = itemView.FindViewById<FrameLayout>(Resource.Id.divider2);
                RowNo = itemView.FindViewById<ViewAux.PersianTextView>(Resource.Id.row_no);
            }

            public ViewAux.PersianTextView TotalPrice { get; private set; }
            public ViewAux.PersianTextView Price { get; private set; }
            public ViewAux.PersianTextView Name { get; private set; }
            public ViewAux.PersianTextView OrderCount { get; private set; }
            public ViewAux.PersianTextView OrderCount2 { get; private set; }
            public ViewAux.PersianTextView Discount { get; private set; }
            public ViewAux.PersianTextView DiscountPercent { get; private set; }
            public ViewAux.PersianTextView Description { get; private set; }
            public ImageView Delete { get; private set; }
            public ConstraintLayout Parent { get; private set; }
            public FrameLayout Divider1 {get;private set;}
            public FrameLayout Divider2 {get;private set;}
            public ViewAux.PersianTextView RowNo {get;private set;}
        }

    }
}
