/*
 * Shows a list of accounts in a RecyclerView, with each row's code, name and balance and a summary
 * bar with the account count and net balance. Rows are bound from `items`, which starts as the
 * list passed in and is later replaced by the nested filter's results or by a fresh load after the
 * POS dialog. Every replacement of `items` is followed by NotifyDataSetChanged on the UI thread.
 * Row taps either open a report activity or return the chosen account's Guid, depending on select
 * mode. The bank-row POS button opens a dialog, guarded by a one-slot semaphore, and then reloads
 * the accounts.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business.Accounting;
using Java.Lang;
using IXRIVAN.Activities;
using IXRIVAN.Fragments;
using IXRIVAN.Classes;
using IXRIVAN.Classes.PosToPc;
using PacketParser.Entities;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IXRIVAN.ViewAux;
using Android.Runtime;
using TicketLib.Classes;

namespace IXRIVAN.Adapters
{
    class HesabListAdapter : RecyclerView.Adapter, IFilterable, View.IOnClickListener
    {
        /// <summary>
        /// When true, a row tap returns the chosen Guid to the calling activity instead of opening
        /// the detail report.
        /// </summary>
        private bool _selectMode;
        /// <summary>
        /// Caches the row's child views once per inflated row, so binding does not repeat
        /// FindViewById for recycled rows.
        /// </summary>
        class HesabViewHolder : RecyclerView.ViewHolder
        {
            public HesabViewHolder(View itemView) : base(itemView)
            {

                Code = itemView.FindViewById<PersianTextView>(Resource.Id.hesab_code);
                Name = itemView.FindViewById<PersianTextView>(Resource.Id.hesab_name);
                Ryal = itemView.FindViewById<PersianTextView>(Resource.Id.remainRyal);
                Account = itemView.FindViewById<PersianTextView>(Resource.Id.hesab_remain);
                Icon = itemView.FindViewById<ImageView>(Resource.Id.hesab_icon);
                PosIcon = itemView.FindViewById<ImageButton>(Resource.Id.pos_icon);
            }

            public PersianTextView Code { get; }

            public PersianTextView Name { get; }

            public PersianTextView Ryal { get; }

            public PersianTextView Account { get; }

            public ImageView Icon { get; }

            public ImageButton PosIcon { get; }
        }
        /// <summary>
        /// Filters accounts by name against the list captured at construction, and writes the
        /// matches back into the adapter's `items`.
        /// </summary>
        class HesabFilter : Filter
        {
            private readonly HesabListAdapter adapter;
            private readonly List<TafsilBusiness> list;

            public HesabFilter(IEnumerable<TafsilBusiness> list, HesabListAdapter adapter)
            {
                // Copies the source so later changes to the caller's sequence do not affect
                // filtering.
                this.list = list.ToList() ?? throw new System.ArgumentNullException(nameof(list));
                this.adapter = adapter ?? throw new System.ArgumentNullException(nameof(adapter));
            }

            /// <summary>
            /// Runs the substring match, and packs the matches as Java objects because
            /// FilterResults can carry only Java values.
            /// </summary>
            protected override FilterResults PerformFiltering(ICharSequence constraint)
            {
                FilterResults results = new FilterResults();

                List<TafsilBusiness> filteredResults = new List<TafsilBusiness>();

                var str = constraint.ToString();
                // The typed text goes through PacketParser.Text.FixString before matching, so it
                // is compared in the same normalized form the names use.
                str = PacketParser.Text.FixString(str);

                foreach (var item in list)
                {
                    // Uses string.Contains, which is an ordinal, case-sensitive match; an empty
                    // constraint matches every item, so clearing the search shows the whole list
                    // again.
                    if (item.Name.Contains(str))
                        filteredResults.Add(item);
                }

                // With no matches, Values is left null, and PublishResults turns that into an
                // empty list.
                if (filteredResults.Count == 0)
                {
                    results.Count = 0;
                    results.Values = null;
                }
                else
                {
                    results.Count = filteredResults.Count;
                    results.Values = Java.Lang.Object.FromArray(filteredResults.Select(x => x.ToJavaObject()).ToArray());
                }

                constraint.Dispose();
                return results;
            }

            /// <summary>
            /// Converts the Java objects back to TafsilBusiness, replaces `items`, refreshes the
            /// rows, and then recomputes the summary bar from the new subset.
            /// </summary>
            protected override void PublishResults(ICharSequence constraint, FilterResults results)
            {

                using (var values = results.Values)
                    if (values == null)
                        adapter.items = new List<TafsilBusiness>();
                    else
                        adapter.items = values.ToArray<Java.Lang.Object>().Select(x => x.ToNetObject<TafsilBusiness>()).ToList();

                adapter.context.RunOnUiThread(() =>
                {
                    adapter.NotifyDataSetChanged();
                });

                // update the count box

                adapter.RefreshSum();

                constraint.Dispose();
                results.Dispose();
            }
        }

        /// <summary>
        /// The host activity; it is used for UI-thread posting, for starting activities and for the
        /// summary views looked up in its layout.
        /// </summary>
        private AppCompatActivity context;
        private HesabFilter filter;

        List<TafsilBusiness> items;
        /// <summary>
        /// The full list the filter searches; `items` holds what is currently shown and may be a
        /// subset of it.
        /// </summary>
        IEnumerable<TafsilBusiness> originalList;
        RecyclerView recycler;
        private PersianTextView rem, hesabCount;
        private RelativeLayout remContainer;
        private HesabType type;

        /// <summary>
        /// Has a single slot, so only one POS dialog flow runs at a time; further taps wait until
        /// the current flow releases it.
        /// </summary>
        private SemaphoreSlim posToBankProccessing = new SemaphoreSlim(1, 1);

        public HesabListAdapter(AppCompatActivity context, List<TafsilBusiness> items, HesabType type,
            RecyclerView recycler, bool selectMode)
        {
            PerfMonitor perfMonitor = new PerfMonitor(".ctor");
            try
            {
                this.context = context;
                // A null list is replaced with an empty one, so ItemCount, binding and RefreshSum
                // always have a list to iterate.
                if (items == null)
                    items = new List<TafsilBusiness>();
                // Both fields refer to the same list at first; filtering later gives `items` a new
                // list and leaves `originalList` unchanged.
                this.originalList = this.items = items;
                this.type = type;
                this.recycler = recycler;
                this._selectMode = selectMode;

                // These summary views belong to the activity layout, not to a row, and must exist
                // before RefreshSum runs.
                rem = context.FindViewById<PersianTextView>(Resource.Id.rem);
                remContainer = context.FindViewById<RelativeLayout>(Resource.Id.c_rem);
                hesabCount = context.FindViewById<PersianTextView>(Resource.Id.tvHesabCount);

                RefreshSum();
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        public override int ItemCount
        {
            get
            {
                try
                {
                    return items.Count;
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Logs an out-of-range position and returns a new empty TafsilBusiness instead of
        /// throwing.
        /// </summary>
        public TafsilBusiness this[int position]
        {
            get
            {
                try
                {
                    return items[position];
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new TafsilBusiness();
                }
            }
        }

        /// <summary>
        /// Creates the filter once, over `originalList`, and reuses it for every later search.
        /// </summary>
        public Filter Filter {
            get
            {
                if (filter == null)
                    filter = new HesabFilter(originalList, this);
                return filter;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            PerfMonitor perfMonitor = new PerfMonitor(nameof(OnBindViewHolder));
            try
            {
                var item = items[position];
                var vholder = holder as HesabViewHolder;

                // Holders are recycled, so the handler is removed before it is added; this keeps
                // exactly one subscription per button.
                vholder.PosIcon.Click -= PosIcon_Click;
                vholder.PosIcon.Click += PosIcon_Click;

                vholder.Code.Text = item?.Code.ToString() ?? "";
                vholder.Name.Text = item.Name;

                // A positive balance is shown in green with the ryal_daralang background; a
                // negative one is shown as its absolute value in red with the ryal background. For
                // example, -1500 is shown as 1500 in red, with "N0" adding culture group
                // separators and no decimals.
                if (item.Account > 0)
                {
                    vholder.Account.Text = item.Account.ToString("N0");
                    vholder.Account.SetTextColor(Color.ParseColor("#29aa1c"));

                    vholder.Ryal.SetBackgroundResource(Resource.Drawable.ryal_daralang);
                    vholder.Ryal.Visibility = ViewStates.Visible;
                }
                else if (item.Account < 0)
                {
                    vholder.Account.Text = System.Math.Abs(item.Account).ToString("N0");
                    vholder.Account.SetTextColor(Color.ParseColor("#ca2424"));
                    vholder.Ryal.SetBackgroundResource(Resource.Drawable.ryal);
                    vholder.Ryal.Visibility = ViewStates.Visible;
                }
                else
                {
                    // A zero balance shows a fixed label in dark gray and hides the currency view.
                    vholder.Account.Text = "بی حساب";
                    vholder.Account.SetTextColor(Color.DarkGray);
                    vholder.Ryal.Visibility = ViewStates.Gone;
                }

                if (type == HesabType.Bank)
                {
                    // Bank rows show the image of the linked POS if BankToPos finds one for the
                    // Guid, and the default bank icon otherwise.
                    var b2p = BankToPos.Get(item.Guid);
                    vholder.Icon.SetImageResource(b2p != null ? b2p.ResourceImage() : Resource.Drawable.bankblue);
                }
                else {
                    vholder.Icon.SetImageResource(Resource.Drawable.expense);
                }


            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        /// <summary>
        ///     event handler for bank item show pos setup menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void PosIcon_Click(object sender, System.EventArgs e)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(PosIcon_Click));

            try
            {
                // Walks up two parents from the button to reach the row view that RecyclerView
                // knows about; GetChildAdapterPosition returns a negative value if that view is
                // not a current child.
                View item = ((View)sender).Parent.Parent as View;
                int pos = recycler.GetChildAdapterPosition(item);


                await posToBankProccessing.WaitAsync();

                // Checked after the wait, because `items` may have been replaced while this call
                // was waiting; the finally block still releases the semaphore on this early
                // return.
                if (pos < 0 || pos >= items.Count) return;


                TafsilBusiness hesabItem = items[pos];

                if (hesabItem == null)
                    return;

                BankToPosDialogFragment bankToPosDialogFragment = BankToPosDialogFragment.NewInstance();


                await bankToPosDialogFragment.ShowDialog(context, hesabItem.Guid);

                // Reloads every account of this adapter's type, so any name filter that was
                // applied is no longer reflected in `items`.
                items = await EntityCache.Business.Accounting.TafsilBusiness.GetAllAsync(type);

                //Refresh tafsil list
                context.RunOnUiThread(() =>
                {
                    NotifyDataSetChanged();
                });
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose(); posToBankProccessing.Release();
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            PerfMonitor perfMonitor = new PerfMonitor(nameof(OnCreateViewHolder));
            try
            {
                // Inflated with attachToRoot false, because RecyclerView attaches the row itself.
                View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.account_row, parent, false);
                var vh = new HesabViewHolder(itemView);
                // The adapter is the click listener for every row; OnClick maps the clicked view
                // back to its position.
                itemView.SetOnClickListener(this);

                return vh;

            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        /// <summary>
        /// Opens the detail report with the account Guid as a string and the type as a short. In
        /// select mode it returns the Guid as an OK result and closes the activity. An empty Guid
        /// leaves the activity open. A negative position throws on indexing and is only logged.
        /// </summary>
        private void ParentView_Click(int position)
        {
            PerfMonitor perfMonitor = new PerfMonitor(nameof(ParentView_Click));
            try
            {
                if (!_selectMode)
                {
                    Intent intent = new Intent(context, typeof(RptSanadDetActivity));
                    intent.PutExtra("CustomerGuid", items[position].Guid.ToString());
                    intent.PutExtra("HesabType", (short)type);
                    context.StartActivity(intent);
                }
                else
                {
                    Intent data = new Intent();
                    var tafsilGuid = items[position].Guid;

                    data.PutExtra("SelectedGuid", tafsilGuid.ToString());
                    if (tafsilGuid != System.Guid.Empty)
                    {
                        context.SetResult(Result.Ok, data);
                        context.Finish();
                    }
                }
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        /// <summary>
        /// Sums the Account of all shown items and colors the bar by type. For Customer and Bank a
        /// negative total is green and a positive one red; other types use the opposite colors. For
        /// example, balances 500 and -200 give 300, which is red for a Customer and green for other
        /// types. The bar always shows the absolute value.
        /// </summary>
        private void RefreshSum()
        {
            PerfMonitor perfMonitor = new PerfMonitor(nameof(RefreshSum));
            try
            {
                decimal remaining = 0;
                int count = 0;

                foreach (var item in items)
                {
                    count++;
                    remaining += item.Account;
                }

                context.RunOnUiThread(() =>
                {
                    rem.Text = System.Math.Abs(remaining).ToString("N0");
                    hesabCount.Text = count.ToString();
                    switch (type)
                    {
                        case HesabType.Customer:
                            if (remaining < 0)
                                remContainer.SetBackgroundColor(Color.DarkGreen);
                            else if (remaining > 0)
                                remContainer.SetBackgroundColor(Color.DarkRed);
                            else
                                remContainer.SetBackgroundColor(Color.LightGray);
                            break;
                        case HesabType.Bank:
                            if (remaining < 0)
                                remContainer.SetBackgroundColor(Color.DarkGreen);
                            else if (remaining > 0)
                                remContainer.SetBackgroundColor(Color.DarkRed);
                            else
                                remContainer.SetBackgroundColor(Color.LightGray);
                            break;
                        default:
                            if (remaining < 0)
                                remContainer.SetBackgroundColor(Color.DarkRed);
                            else if (remaining > 0)
                                remContainer.SetBackgroundColor(Color.DarkGreen);
                            else
                                remContainer.SetBackgroundColor(Color.LightGray);
                            break;
                    }
                });
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }


        public void OnClick(View v)
        {
            PerfMonitor perfMonitor = new PerfMonitor(nameof(OnClick));
            try
            {
                // Only the row root view is handled; clicks from other views that use this
                // listener are ignored.
                if (v.Id == Resource.Id.relRootItem)
                {
                    var pos = recycler.GetChildAdapterPosition(v);
                    ParentView_Click(pos);
                }
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }
    }
}
