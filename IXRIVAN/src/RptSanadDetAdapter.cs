/*
 * Binds a list of GardeshHesabBusiness entries to a RecyclerView, shows debit, credit and row
 * totals in views of the host activity, and offers a text filter. The constructor sorts the
 * entries by date when asked, keeps the full list for filtering, and calls RefreshSums, which
 * writes the totals and resets the per-row expanded flags in IsTafsili. Tapping a row toggles an
 * inline block under it: a header row plus one row per TafsiliItems entry, in factor or plain
 * layout. Long-pressing a row opens a print verification dialog. GardeshFilter matches on
 * AutoDescriptionShort, sorts the matches again, replaces items and calls RefreshSums.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using PacketParser;
using PacketParser.Entities;
using TicketLib.Classes;

namespace IXRIVAN
{
    /// <summary>
    /// Each row is shown by a SanadDetViewHolder. Row state lives in the parallel IsTafsili list,
    /// indexed by adapter position, so it must have exactly items.Count entries whenever a row is
    /// bound or clicked.
    /// </summary>
    internal class RptSanadDetAdapter : RecyclerView.Adapter, IFilterable
    {
        /// <summary>
        /// activity hosting the list
        /// </summary>
        AppCompatActivity context;
        /// <summary>
        /// account id
        /// </summary>
        Guid _HesabGuid = Guid.Empty;
        /// <summary>
        /// filter recycler view
        /// </summary>
        GardeshFilter filter;
        /// <summary>
        /// should open item detail
        /// </summary>
        List<bool> IsTafsili;
        /// <summary>
        /// binded list
        /// </summary>
        public List<GardeshHesabBusiness> items;
        /// <summary>
        /// all items before filtering
        /// </summary>
        List<GardeshHesabBusiness> originalItems;
        /// <summary>
        /// sort kind type
        /// </summary>
        Enum.Sort sort;


        /// <summary>
        /// recycler view object for opening item
        /// </summary>
        RecyclerView recycler;
        /// <summary>
        /// A null list becomes empty. Date and DateDescending produce a new sorted list, and every
        /// other sort keeps the incoming order. Any exception is logged with the last step reached,
        /// which leaves the adapter partly set up.
        /// </summary>
        public RptSanadDetAdapter(AppCompatActivity context, List<GardeshHesabBusiness> items, Enum.Sort sort, RecyclerView recycler, Guid HesabGuid)
        {
            using var p = new PerfMonitor(".ctor");

            // line records the last step reached, so the error log shows how far construction got.
            var line = 0;

            try
            {
                if (items is null)
                {
                    items = new List<GardeshHesabBusiness>();
                }

                line = 1;

                this.context = context;

                this.recycler = recycler;

                // The ?. is redundant here, since items was replaced with an empty list above when
                // it was null.
                if (sort == Enum.Sort.Date)
                {
                    items = items?.OrderBy(x => x.Date).ToList();
                }
                else if (sort == Enum.Sort.DateDescending)
                {
                    items = items?.OrderByDescending(x => x.Date).ToList();
                }
                line = 3;

                // Both fields start as the same list. The filter later copies originalItems and
                // assigns new lists only to items, so originalItems keeps the unfiltered set.
                originalItems = this.items = items ;

                this.sort = sort;

                this._HesabGuid = HesabGuid;

                // Colors are set once here. RefreshSums only changes the text of these views.
                context.FindViewById<TextView>(Resource.Id.txt_total_credit).SetBackgroundColor(Color.DarkRed);
                context.FindViewById<TextView>(Resource.Id.txt_total_debit).SetBackgroundColor(Color.DarkGreen);

                line = 5;

                // Must run after items is assigned, because it sizes IsTafsili from items.Count.
                // Binding a row before this point would fail on IsTafsili.
                RefreshSums();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"line:{line}");
            }
        }

        /// <summary>
        /// An out-of-range position is logged and returns a new empty entry instead of throwing, so
        /// callers always get an object.
        /// </summary>
        public GardeshHesabBusiness this[int position]
        {
            get
            {
                try
                {
                    return items[position];
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new GardeshHesabBusiness();
                }
            }
        }
        /// <summary>
        /// The filter is created lazily and then reused. It is built from originalItems with the
        /// sort chosen at construction, so every search runs over the full unfiltered list, not
        /// over the current filtered view.
        /// </summary>
        public Filter Filter
        {
            get
            {
                try
                {
                    if (filter == null)
                    {
                        filter = new GardeshFilter(originalItems, this, sort);
                    }
                    return filter;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // On failure a throwaway filter over an empty list is returned and not cached,
                    // so the next access tries to build the real one again.
                    return new GardeshFilter(new List<GardeshHesabBusiness>(), this, sort);
                }
            }
        }
        /// <summary>
        /// The count includes one header row before the detail lines. For example, 3 TafsiliItems
        /// give 4 rows: row 0 is the header and rows 1 to 3 map to items 0 to 2. On any error it
        /// returns 0, so no detail rows are drawn.
        /// </summary>
        int GetAghlamCount(int index)
        {
            using var p = new PerfMonitor(nameof(GetAghlamCount));

            try
            {
                return items[index].TafsiliItems.Count + 1;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }
        /// <summary>
        /// The outer try also catches failures in the cast and in the logging of the inner catch.
        /// The inner try covers the actual binding.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            using var p = new PerfMonitor(nameof(OnBindViewHolder));

            try
            {
                var vh = holder as SanadDetViewHolder;
                try
                {
                    GardeshHesabBusiness hgb = items[position];

                    // Index records the adapter position on the holder. TafsiliClick and
                    // View_LongClick read it to find the entry, because the views are recycled
                    // between positions.
                    vh.Index = position;

                    vh.Date.Text = hgb.DateSh;
                    // Shows the net amount without sign. For example, Credit 500 and Debit 200
                    // show 300. The color and arrow below tell the direction.
                    vh.Price.Text = Math.Abs(hgb.Credit - hgb.Debit).ToString("N0");

                    vh.Type.Text = hgb.AutoDescriptionShort;
                    vh.Index = position;

                    // The row is red with a down arrow only when debit exceeds credit and is
                    // positive, and green with an up arrow in the mirror case. When the two are
                    // equal, only the price text turns black; the arrow image and the PriceRyal
                    // background are not reset in that branch.
                    if (hgb.Debit > hgb.Credit && hgb.Debit > 0)
                    {
                        vh.Price.SetTextColor(Color.ParseColor("#ca2424"));

                        vh.TypeImage.SetImageResource(Resource.Drawable.arrow_down_sm);

                        vh.TypeImage.SetColorFilter(Color.Argb(255, 255, 0, 0));
                        vh.PriceRyal.SetBackgroundResource(Resource.Drawable.card_radius_red_bott);
                    }
                    else if (hgb.Credit > hgb.Debit && hgb.Credit > 0)
                    {
                        vh.Price.SetTextColor(Color.ParseColor("#29aa1c"));

                        vh.TypeImage.SetImageResource(Resource.Drawable.arrow_up_sm);
                        vh.TypeImage.SetColorFilter(Color.Argb(255, 0, 255, 0));
                        vh.PriceRyal.SetBackgroundResource(Resource.Drawable.card_radius_green_bott);

                    }
                    else
                    {
                        vh.Price.SetTextColor(Color.ParseColor("#000000"));
                    }

                    // The sign of Rem picks the color: positive is green, negative is red, and the
                    // absolute value is shown. When Rem is exactly zero, a fixed text label
                    // replaces the number and the currency label is hidden but still takes up
                    // space (Invisible, not Gone).
                    if (hgb.Rem > 0)
                    {
                        vh.Remaining.SetTextColor(Color.ParseColor("#29aa1c"));
                        vh.Remaining.Text = Math.Abs(hgb.Rem).ToString("N0");
                        vh.RemainingRyal.SetBackgroundResource(Resource.Drawable.card_radius_green_bott);
                        vh.RemainingRyal.Visibility = Android.Views.ViewStates.Visible;
                    }
                    else if (hgb.Rem < 0)
                    {
                        vh.Remaining.SetTextColor(Color.ParseColor("#ca2424"));
                        vh.Remaining.Text = Math.Abs(hgb.Rem).ToString("N0");
                        vh.RemainingRyal.SetBackgroundResource(Resource.Drawable.card_radius_red_bott);
                        vh.RemainingRyal.Visibility = Android.Views.ViewStates.Visible;
                    }
                    else
                    {
                        vh.Remaining.Text = "تسویه";
                        vh.Remaining.SetTextColor(Color.ParseColor("#000000"));
                        vh.RemainingRyal.Visibility = Android.Views.ViewStates.Invisible;
                    }

                    // Expanded state is rebuilt on every bind from IsTafsili, because a recycled
                    // holder may still hold detail views from another position. Those views are
                    // cleared first so rows don't pile up.
                    if (IsTafsili[position])
                    {
                        vh.Aghlam.RemoveAllViews();
                        var count = GetAghlamCount(vh.Index);
                        var gshb = items[position];

                        for (var i = 0; i < count; i++)
                        {
                            // IsFactor chooses the four-column factor layout or the two-column
                            // description/amount layout. The same choice is made in TafsiliClick,
                            // so both paths build identical rows.
                            if (gshb.IsFactor)
                            {
                                vh.Aghlam.AddView(GetViewFactor(i, vh.Index));

                                vh.Aghlam.Visibility = Android.Views.ViewStates.Visible;
                                vh.Aghlam.Invalidate();
                            }
                            else
                            {
                                vh.Aghlam.AddView(GetViewOther(i, vh.Index));

                                vh.Aghlam.Visibility = Android.Views.ViewStates.Visible;
                                vh.Aghlam.Invalidate();
                            }
                        }
                    }
                    else
                    {
                        // Collapsed rows drop their detail views. TafsiliClick then sees
                        // ChildCount 0 on the next expand and builds them again.
                        vh.Aghlam.Visibility = Android.Views.ViewStates.Gone;
                        vh.Aghlam.RemoveAllViews();
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// The click handlers are attached once per inflated view, not on each bind. This way a
        /// recycled view never gets a second subscription. On failure, null is returned after
        /// logging.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            using var p = new PerfMonitor(nameof(OnCreateViewHolder));

            try
            {
                var v = Android.Views.LayoutInflater.From(parent.Context)
                              .Inflate(Resource.Layout.rpt_san_det_card, parent, false);

                v.Click += TafsiliClick;
                v.LongClick += View_LongClick;

                return new SanadDetViewHolder(v);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        /// <summary>
        /// Finds the holder for the pressed view and opens the print verification dialog for that
        /// entry and the adapter's account Guid. The line counter in the log shows which step
        /// failed.
        /// </summary>
        void View_LongClick(object sender, Android.Views.View.LongClickEventArgs e)
        {
            using var p = new PerfMonitor(nameof(View_LongClick));

            var line = 0;
            try
            {
                var ListItem = recycler.GetChildViewHolder((Android.Views.View)sender) as SanadDetViewHolder;


                line = 1;

                var hb = items[ListItem.Index];

                line = 2;

                var df = IXRIVAN.Fragments.PrintVerificationDialogFragment.NewInstance(hb, _HesabGuid);

                line = 3;

                df.Show(context.SupportFragmentManager, "printVerification");

                line = 4;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"line:{line}");
            }
        }
        /// <summary>
        /// Reads the current, possibly filtered, list. Errors are logged and reported as zero rows.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                try
                {
                    return items.Count;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return 0;
                }
            }
        }
        /// <summary>
        /// position is the row inside the detail block and index is the entry's adapter position.
        /// Row 0 gets the column titles and row n shows TafsiliItems[n-1]. The view is inflated
        /// without a parent, so the LinearLayout it is added to sets its layout. Returns null after
        /// logging on failure.
        /// </summary>
        Android.Views.View GetViewFactor(int position, int index)
        {
            using var p = new PerfMonitor(nameof(GetViewFactor));

            try
            {
                var vhf = new FactorViewHolder();
                var view = context.LayoutInflater.Inflate(Resource.Layout.rptGardesh_sanad_card_factor_detail, null);

                vhf.Count = view.FindViewById<TextView>(Resource.Id.txtFakCount);
                vhf.Name = view.FindViewById<TextView>(Resource.Id.txtFakName);
                vhf.Sum = view.FindViewById<TextView>(Resource.Id.txtFakSumCost);
                vhf.UnitPrice = view.FindViewById<TextView>(Resource.Id.txtFakUnitCost);

                if (position == 0)
                {
                    SetFactorHeader(ref vhf);
                }
                else
                {
                    SetFactorBody(position, index, ref vhf);
                }

                return view;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

                return null;
            }
        }
        /// <summary>
        /// Returns true for the nine Document kinds listed below and false for all others. It also
        /// returns false when index is out of range or the lookup throws.
        /// </summary>
        public bool isOrders(int index)
        {
            using var p = new PerfMonitor(nameof(isOrders));

            try
            {
                switch (items[index].AsType)
                {
                    case PacketParser.Entities.Document.OrderBuy:
                        return true;
                    case PacketParser.Entities.Document.OrderReturnFactorBuy:
                        return true;
                    case PacketParser.Entities.Document.OrderSell:
                        return true;
                    case PacketParser.Entities.Document.OrderReturnFactorSell:
                        return true;
                    case PacketParser.Entities.Document.DefectSell:
                        return true;
                    case PacketParser.Entities.Document.DefectThroughBuy:
                        return true;
                    case PacketParser.Entities.Document.ConvertFactorBuy:
                        return true;
                    case PacketParser.Entities.Document.ConvertFactorReturnSell:
                        return true;
                    case PacketParser.Entities.Document.Transfare:
                        return true;
                    default:
                        return false;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

                return false;
            }
        }
        /// <summary>
        /// Same header-then-body scheme as GetViewFactor, using the two-field layout for entries
        /// that are not factors.
        /// </summary>
        Android.Views.View GetViewOther(int position, int index)
        {
            using var p = new PerfMonitor(nameof(GetViewOther));

            try
            {
                var view = context.LayoutInflater.Inflate(Resource.Layout.rptGardesh_sanad_card_other_detail, null);
                var vh = new OtherViewHolder();
                vh.Description = view.FindViewById<TextView>(Resource.Id.txtOtherName);
                vh.Price = view.FindViewById<TextView>(Resource.Id.txtOtherPrice);

                if (position == 0)
                {
                    SetOtherHeader(ref vh);
                }
                else
                {
                    SetOtherBody(position, index, ref vh);
                }

                return view;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

                return null;
            }
        }

        /// <summary>
        /// Sums the current items, not originalItems, so after a search the totals describe only
        /// the matches. It also replaces IsTafsili with all-false flags sized to items, which
        /// collapses every row.
        /// </summary>
        void RefreshSums()
        {
            using var p = new PerfMonitor(nameof(RefreshSums));

            try
            {

                decimal Total_Debit = new decimal();
                decimal Total_Credit = new decimal();

                var Total_Rows = 0;

                foreach (var item in items)
                {
                    Total_Rows += 1;
                    // Debits are added negated, and the absolute value is shown. For example,
                    // debits 100 and 50 give -150, displayed as 150 in txt_total_credit, while the
                    // credit sum goes to txt_total_debit.
                    Total_Debit += -item.Debit;
                    Total_Credit += item.Credit;
                }

                context.FindViewById<TextView>(Resource.Id.txt_total_credit).Text = Math.Abs(Total_Debit).ToString("N0");
                context.FindViewById<TextView>(Resource.Id.txt_total_debit).Text = Math.Abs(Total_Credit).ToString("N0");
                context.FindViewById<TextView>(Resource.Id.txt_total_rows).Text = Total_Rows.ToString("N0");

                IsTafsili = new List<bool>();

                for (var i = 0; i < items.Count; i++)
                {
                    IsTafsili.Add(false);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Fills one factor detail row from TafsiliItems[position - 1]. position is at least 1,
        /// because row 0 is the header. The line marker in the log shows which field assignment
        /// failed.
        /// </summary>
        void SetFactorBody(int position, int index, ref FactorViewHolder fvh)
        {
            using var p = new PerfMonitor(nameof(SetFactorBody));

            var line = 0;
            try
            {
                var lineItems = items[index].TafsiliItems;
                line = 2;
                fvh.Name.Text = lineItems[position - 1].DescForDisplay;
                line = 7;
                fvh.Count.Text = lineItems[position - 1].QT.ToString();
                line = 8;
                fvh.UnitPrice.Text = lineItems[position - 1].Price.ToString("N0");
                line = 9;
                // The line total adds Credit and Debit. For example, Credit 0 and Debit 1200 show
                // 1200, since a line item normally carries its amount on only one side.
                fvh.Sum.Text = (lineItems[position - 1].Credit + lineItems[position - 1].Debit).ToString("N0");
                line = 10;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"{line}");
            }
        }
        /// <summary>
        /// Column titles for row 0 of a factor block: name, quantity, unit price and total.
        /// </summary>
        void SetFactorHeader(ref FactorViewHolder fvh)
        {
            using var p = new PerfMonitor(nameof(SetFactorHeader));

            try
            {
                fvh.Name.Text = "نام کالا";
                fvh.Count.Text = "تعداد";
                fvh.UnitPrice.Text = "فی";
                fvh.Sum.Text = "مجموع";
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Same amount rule as SetFactorBody: Debit plus Credit of TafsiliItems[position - 1], next
        /// to its display description.
        /// </summary>
        void SetOtherBody(int position, int index, ref OtherViewHolder fvh)
        {
            using var p = new PerfMonitor(nameof(SetOtherBody));

            try
            {
                fvh.Price.Text = (items[index].TafsiliItems[position - 1].Debit +
                                  items[index].TafsiliItems[position - 1].Credit).ToString("N0");
                var lineItem = items[index].TafsiliItems[position - 1];
                fvh.Description.Text = lineItem.DescForDisplay;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Column titles for row 0 of a non-factor block: description and amount.
        /// </summary>
        void SetOtherHeader(ref OtherViewHolder fvh)
        {
            using var p = new PerfMonitor(nameof(SetOtherHeader));

            try
            {
                fvh.Description.Text = "شرح";
                fvh.Price.Text = "مبلغ";
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Toggles the detail block of the tapped row and records the new state in IsTafsili, so a
        /// later rebind of that position shows the same state. Expanding builds the rows only when
        /// the block is empty. Otherwise it just shows the existing views again. Collapsing hides
        /// the block and removes its views.
        /// </summary>
        void TafsiliClick(object sender, EventArgs e)
        {
            using var p = new PerfMonitor(nameof(TafsiliClick));

            try
            {
                var ListItem = recycler.GetChildViewHolder((Android.Views.View)sender) as SanadDetViewHolder;

                var sanad = items[ListItem.Index];

                if (!IsTafsili[ListItem.Index])
                {
                    IsTafsili[ListItem.Index] = true;

                    if (ListItem.Aghlam.ChildCount == 0)
                    {
                        var count = GetAghlamCount(ListItem.Index);

                        for (var i = 0; i < count; i++)
                        {
                            if (sanad.IsFactor)
                            {
                                ListItem.Aghlam.AddView(GetViewFactor(i, ListItem.Index));

                                ListItem.Aghlam.Visibility = Android.Views.ViewStates.Visible;
                                ListItem.Aghlam.Invalidate();
                            }
                            else
                            {
                                ListItem.Aghlam.AddView(GetViewOther(i, ListItem.Index));

                                ListItem.Aghlam.Visibility = Android.Views.ViewStates.Visible;
                                ListItem.Aghlam.Invalidate();
                            }

                        }

                    }
                    else
                    {
                        ListItem.Aghlam.Visibility = Android.Views.ViewStates.Visible;
                    }
                }
                else
                {
                    IsTafsili[ListItem.Index] = false;
                    ListItem.Aghlam.Visibility = Android.Views.ViewStates.Gone;
                    ListItem.Aghlam.RemoveAllViews();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #region classes
        /// <summary>
        /// Holds the view references for one row card. Index is the adapter position set in
        /// OnBindViewHolder, which the click handlers rely on.
        /// </summary>
        class SanadDetViewHolder : RecyclerView.ViewHolder
        {
            public TextView Type { get; set; }
            public ImageView TypeImage { get; set; }
            public TextView Date { get; set; }
            public TextView Price { get; set; }
            public TextView PriceRyal { get; set; }
            public TextView Remaining { get; set; }
            public TextView RemainingRyal { get; set; }
            public LinearLayout Aghlam { get; set; }
            public TextView Description { get; set; }
            public int Index { get; set; }
            public SanadDetViewHolder(Android.Views.View itemView) : base(itemView)
            {
                Price = itemView.FindViewById<TextView>(Resource.Id.txtPrice);
                PriceRyal = itemView.FindViewById<TextView>(Resource.Id.tvPriceRyal);

                Remaining = itemView.FindViewById<TextView>(Resource.Id.txtRemaining);
                RemainingRyal = itemView.FindViewById<TextView>(Resource.Id.tvRemainingRyal);

                Date = itemView.FindViewById<TextView>(Resource.Id.txtDate);

                Type = itemView.FindViewById<TextView>(Resource.Id.txtType);
                TypeImage = itemView.FindViewById<ImageView>(Resource.Id.img_type);

                Aghlam = itemView.FindViewById<LinearLayout>(Resource.Id.linTafsili);
                Description = itemView.FindViewById<TextView>(Resource.Id.txtDesc);
            }
        }
        /// <summary>
        /// Field references for one inflated factor detail row, passed by ref to the header and
        /// body setters.
        /// </summary>
        class FactorViewHolder : Java.Lang.Object
        {
            public TextView Name { get; set; }
            public TextView Count { get; set; }
            public TextView UnitPrice { get; set; }
            public TextView Sum { get; set; }
        }
        /// <summary>
        /// Field references for one inflated non-factor detail row: description and amount.
        /// </summary>
        class OtherViewHolder : Java.Lang.Object
        {
            public TextView Description { get; set; }
            public TextView Price { get; set; }
        }
        /// <summary>
        /// Runs the text search for the adapter. It holds its own copy of the list it searches and
        /// the sort to reapply to the matches.
        /// </summary>
        class GardeshFilter : Filter
        {
            RptSanadDetAdapter adapter;
            List<GardeshHesabBusiness> list;
            Enum.Sort sort;
            public GardeshFilter(IEnumerable<GardeshHesabBusiness> list, RptSanadDetAdapter adapter, Enum.Sort sort)
            {
                // ToList takes a snapshot, so later changes to the adapter's lists do not affect
                // what this filter searches.
                this.list = list.ToList() ?? throw new ArgumentNullException("list"); ;
                this.adapter = adapter ?? throw new ArgumentNullException("adapter"); ;
                this.sort = sort;
            }
            /// <summary>
            /// Android runs this off the UI thread, so it only reads the snapshot list and does not
            /// touch the adapter. The constraint is passed through Text.FixString before the
            /// substring match on AutoDescriptionShort. Matches are packed into Java objects
            /// because FilterResults can only carry Java values.
            /// </summary>
            protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                var results = new FilterResults();

                try
                {
                    var tempConstraintString = constraint.ToString();

                    tempConstraintString = Text.FixString(tempConstraintString);

                    var resultList = list.Where(e => e.AutoDescriptionShort.Contains(tempConstraintString)).ToList();

                    // No matches are reported as a null Values. PublishResults turns that into an
                    // empty list. An exception here returns the untouched results, which also
                    // arrive with null Values and so clear the list.
                    if (resultList.Count == 0)
                    {
                        results.Count = 0;
                        results.Values = null;
                    }
                    else
                    {
                        results.Count = resultList.Count;
                        results.Values = Java.Lang.Object.FromArray(resultList.Select(x => x.ToJavaObject()).ToArray());
                    }

                    constraint.Dispose();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return results;
            }
            /// <summary>
            /// Runs on the UI thread. It converts the Java objects back to entries, sorts them by
            /// date when that sort is active, and replaces adapter.items.
            /// </summary>
            protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
            {
                try
                {
                    using (var javaList = results.Values)
                    {
                        if (javaList == null)
                        {
                            adapter.items = new List<GardeshHesabBusiness>();
                        }
                        else
                        {
                            var gardeshList = javaList.ToArray<Java.Lang.Object>().Select(x => x.ToNetObject<GardeshHesabBusiness>());

                            // For any sort other than the two date sorts, the matches keep the
                            // order of the full list.
                            if (sort == Enum.Sort.Date)
                            {
                                adapter.items = gardeshList.OrderBy(x => x.Date).ToList();
                            }
                            else if (sort == Enum.Sort.DateDescending)
                            {
                                adapter.items = gardeshList.OrderByDescending(x => x.Date).ToList();
                            }
                            else
                            {
                                adapter.items = gardeshList.ToList();
                            }
                        }
                    }
                    // NotifyDataSetChanged only schedules rebinding, so RefreshSums, which runs
                    // right after it in the same call, resizes IsTafsili to the new count before
                    // any row is bound. It also updates the totals to the filtered set and
                    // collapses all rows.
                    adapter.NotifyDataSetChanged();
                    adapter.RefreshSums();

                    constraint.Dispose();
                    results.Dispose();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        #endregion
    }
}
