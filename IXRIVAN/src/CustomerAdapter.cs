/*
 * Shows customers in a RecyclerView, colours each row by the sign of its account, and keeps three
 * summary labels on the hosting activity up to date: the negative total and count, the positive
 * total and count, and the item count. The constructor and AddToItems each start RefreshSums on a
 * background task. RefreshSums cancels any earlier run, waits on a one-slot semaphore, totals the
 * base class's OrginItems and posts the text to the UI thread. Row views get their click handlers
 * once, when they are created. Each handler finds the tapped row's position at click time and
 * opens a customer detail or report screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using IXRIVAN.Activities;
using IXRIVAN.Adapters;
using IXRIVAN.ViewAux;
using PacketParser.Entities;

using static Android.Views.View;
using PacketParser;

namespace IXRIVAN
{
    public class CustomerAdapter : AppBaseAdapter<CusCompactBusiness>
    {
        /// <summary>
        /// Created on first access to Filter and reused afterwards, always bound to the group
        /// passed to the constructor.
        /// </summary>
        Classes.CustomersFilter filter;
        Guid groupGuid = Guid.Empty;
        /// <summary>
        /// One slot, so only one RefreshSums run totals the list at a time; the slot is released in
        /// that run's finally block.
        /// </summary>
        SemaphoreSlim searchLock = new SemaphoreSlim(1);
        /// <summary>
        /// Replaced by each RefreshSums run after it gets the lock; cancelling the old instance
        /// tells a run still in its loop to stop at the next item.
        /// </summary>
        CancellationTokenSource token = new CancellationTokenSource();

        public CustomerAdapter(AppCompatActivity context, List<CusCompactBusiness> items, RecyclerView recycler, Guid group)
            :base(context, recycler, items)
        {
            using (new PerfMonitor()) { 
                try
                {
                    this.groupGuid = group;
                    // These colours match SetSum: the negative-balance total sits on dark red and
                    // the positive-balance total on dark green.
                    context.FindViewById<TextView>(Resource.Id.MainLayout_SumCredit).SetBackgroundColor(Android.Graphics.Color.DarkRed);
                    context.FindViewById<TextView>(Resource.Id.MainLayout_SumDeposit).SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                    // Shows the count of items passed in straight away; RefreshSums later
                    // overwrites it with the OrginItems count.
                    context.FindViewById<TextView>(Resource.Id.MainLayout_SumCount).SetText(ItemCount.ToString("N0"), TextView.BufferType.Normal);
                    // Fire-and-forget, so the constructor does not wait for the totals; failures
                    // are logged inside RefreshSums.
                    _ = Task.Run(RefreshSums);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

        public override int ItemCount
        {
            get
            {
                return items?.Count ?? 0;
            }
        }

        public override void AddToItems(List<CusCompactBusiness> item)
        {
            base.AddToItems(item);
            // Totals are recomputed after every batch, since added rows change both the sums and
            // the counts.
            _ = Task.Run(RefreshSums);
        }

        public override Interfaces.IFilter<CusCompactBusiness> Filter => filter ??= new Classes.CustomersFilter(this, context, groupGuid);

        private void CustomerListview_LongClick(object sender, LongClickEventArgs e)
        {
            using (new PerfMonitor())
            {
                try
                {
                    // The sender is the row's parent layout, so its adapter position identifies
                    // the customer at the moment of the long click.
                    var pos = recycler.GetChildAdapterPosition(sender as View);
                    var customerGuid = items[pos].Guid;

                    var sanadIntent = new Intent(context, typeof(RptSanadDetActivity));
                    sanadIntent.PutExtra("CustomerGuid", customerGuid.ToString());
                    // The account type is sent as the numeric short value of HesabType.Taf, in
                    // string form.
                    sanadIntent.PutExtra("HesabType", ((short)HesabType.Taf).ToString());
                    context.StartActivityForResult(sanadIntent, 0);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }

            }

        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            using (new PerfMonitor())
            {
                try
                {
                    CusCompactBusiness item = this.items[position];
                    CustomersViewHolder cvh = holder as CustomersViewHolder;

                    cvh.Code.Text = item.Code;
                    cvh.Sum.Text = item.AccountHorofiLong();
                    cvh.Name.Text = item.FullName;
                    SetSum(ref cvh, item);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            using (new PerfMonitor())
            {
                try
                {
                    View itemview = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.CustomerListviewItem, parent, false);
                    ConstraintLayout parentLayout = itemview.FindViewById<ConstraintLayout>(Resource.Id.CustomerListviewItem_Parent);
                    if (parentLayout != null)
                    {
                        // Handlers are attached here, once per inflated view, rather than in
                        // OnBindViewHolder, so a recycled row never gathers duplicate
                        // subscriptions; the position is looked up when the event fires.
                        parentLayout.LongClick += CustomerListview_LongClick;
                        parentLayout.Click += OnMainListItemClick;
                    }
                    return new CustomersViewHolder(itemview);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    // A null holder is returned after logging when inflation or lookup fails.
                    return null;
                }
            }
        }

        protected void OnMainListItemClick(object sender, EventArgs e)
        {
            using (new PerfMonitor())
            {
                try
                {
                    int pos = recycler.GetChildAdapterPosition(sender as View);

                    // GetChildAdapterPosition returns -1 when the view has no adapter position, so
                    // both bounds are checked before items is indexed.
                    if (pos < 0 || pos >= items.Count)
                        return;

                    var intent = new Intent(context, typeof(CustomerDetailActivity));
                    intent.PutExtra("CustomerGuid", items[pos].Guid.ToString());
                    context.StartActivity(intent);
                }
                catch (Exception ex)
                { ex.StartLog(); }
            }
        }


        class CustomersViewHolder : RecyclerView.ViewHolder
        {
            public CustomersViewHolder(View itemView) : base(itemView)
            {
                this.Name = itemView.FindViewById<PersianTextView>(Resource.Id.CustomerListviewItem_CustomerName1);
                this.Sum = itemView.FindViewById<PersianTextView>(Resource.Id.CustomerListviewItem_AccountSum1);
                this.Code = itemView.FindViewById<PersianTextView>(Resource.Id.CustomerListviewItem_CustomerCode1);
                this.Parent = itemView.FindViewById<ConstraintLayout>(Resource.Id.CustomerListviewItem_Parent);
            }

            public PersianTextView Sum { get; set; }
            public PersianTextView Code { get; set; }
            public PersianTextView Name { get; set; }
            public ConstraintLayout Parent { get; set; }
        }

        private async Task RefreshSums()
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    // Cancelling before waiting lets an earlier run still in its loop return and
                    // release the lock sooner.
                    token.Cancel();
                    await searchLock.WaitAsync();
                    // A fresh source is made after the lock is taken, so this run is not treated
                    // as cancelled by the Cancel call it just made.
                    token = new CancellationTokenSource();
                    decimal DebitSum, CreditSum;
                    int DebitCount, CreditCount;
                    DebitSum = 0;
                    CreditSum = 0;
                    DebitCount = 0;
                    CreditCount = 0;

                    if (OrginItems == null)
                        return;

                    foreach (var item in OrginItems)
                    {
                        if (token.IsCancellationRequested)
                            return;

                        if (item == null)
                            continue;

                        // Negative accounts are added as positive amounts. For accounts -500, 300,
                        // 0 and -200 the loop gives DebitSum 700 with DebitCount 2, and CreditSum
                        // 300 with CreditCount 1. The zero account is counted in neither.
                        if (item.Account < 0)
                        {
                            DebitSum -= item.Account;
                            DebitCount++;
                        }
                        else if (item.Account > 0)
                        {
                            CreditCount++;
                            CreditSum += item.Account;
                        }
                    }

                    // The loop runs on a background task, so the labels are written through the
                    // activity's UI thread.
                    context.RunOnUiThread(() =>
                    {
                        // Positive-account totals go to the deposit label and negative ones to the
                        // credit label, each shown as the amount over the count, split by a line
                        // break.
                        context.FindViewById<TextView>(Resource.Id.MainLayout_SumDeposit).Text =
                            CreditSum.ToString("N0") + "\r\n" + CreditCount.ToString("N0");

                        context.FindViewById<TextView>(Resource.Id.MainLayout_SumCredit).Text =
                            DebitSum.ToString("N0") + "\r\n" + DebitCount.ToString("N0");

                        context.FindViewById<TextView>(Resource.Id.MainLayout_SumCount).SetText(OrginItems?.Count.ToString("N0"), TextView.BufferType.Normal);

                    });
                }
                catch (Exception ex)
                { ex.StartLog(); }
                finally
                {
                    searchLock.Release();
                }
            }
        }

        private void SetSum(ref CustomersViewHolder cvh, CusCompactBusiness item)
        {
            using (new PerfMonitor())
            {
                try
                {
                    // Every branch sets both the background and the text colour, because holders
                    // are reused and must not keep the colours of a previous customer.
                    if (item.Account > 0)
                    {
                        cvh.Sum.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                        cvh.Sum.SetTextColor(Android.Graphics.Color.White);
                    }
                    else if (item.Account < 0)
                    {
                        cvh.Sum.SetBackgroundColor(Android.Graphics.Color.DarkRed);
                        cvh.Sum.SetTextColor(Android.Graphics.Color.White);
                    }
                    else
                    {
                        cvh.Sum.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        cvh.Sum.SetTextColor(Android.Graphics.Color.DarkGray);
                    }
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }
    }
}
