/*
 * Feeds a RecyclerView with order report rows, optionally narrowed to those whose description
 * contains a search string, and lets other code read and replace the list as IDataItem values
 * through GetItems and SetItems. OnCreateViewHolder inflates each row and wires its two click
 * handlers once per created view, and OnBindViewHolder fills the holder's text views from the item
 * at that position. Both click handlers turn the clicked view back into an adapter position
 * through the recycler and use it to index items, so items must match what the recycler currently
 * shows. A tapped row passes its Guid to the owning activity, and a tapped status view opens a
 * dialog fragment for that item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using IXRIVAN.Activities;
using IXRIVAN.Fragments;
using PacketParser;
using PacketParser.Entities;

namespace IXRIVAN.Adapters
{
    class FactorListAdapter : RecyclerView.Adapter, ISwipeable<IDataItem>
    {
        readonly FactorListActivity context;
        readonly RecyclerView recycler;

        /// <summary>
        /// When the constructor gets a null or empty search string, this holds the caller's own
        /// list reference rather than a copy, so later changes the caller makes to that list appear
        /// here.
        /// </summary>
        public List<OrderReportBusiness> items = new List<OrderReportBusiness>();

        public FactorListAdapter(RecyclerView recycler, FactorListActivity context, List<OrderReportBusiness> items, string SearchString)
        {
            using (var p = new PerfMonitor(".ctor"))
            {
                try
                {

                    this.recycler = recycler;
                    this.context = context;
                    if (SearchString == null)
                        {
                            this.items = items;                    
                        }
                    else if (SearchString == "")
                    {
                        this.items = items;
                    }
                    else
                    {
                        // The filter uses string.Contains, which is ordinal and case-sensitive:
                        // searching "tea" keeps "green tea" but drops "Tea box", and items with a
                        // null Description are always dropped.
                        this.items = new List<OrderReportBusiness>();
                        foreach (var item in items)
                        {
                            if (item.Description != null && item.Description.Contains(SearchString))
                            {
                                this.items.Add(item);
                            }
                        }
                        
                    }


                }
                catch (Exception e)
                {
                    // The error is logged and the adapter keeps whatever items held when it threw,
                    // which may be the initial empty list or a partly filtered one.
                    WebErrorLog.ErrorLogInstance.StartLog(e);

                }
            }
        }

        public override int ItemCount
        {
            get
            {
                try
                {
                    // If the constructor was given a null list with no search string, this throws,
                    // and the catch reports zero rows instead.
                    return items.Count;
                }

                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return 0;
                }
            }
        }
        public List<IDataItem> GetItems()
        {
            using (var p = new PerfMonitor(nameof(GetItems)))
            {
                try
                {
                    // The null-conditional check is false both for a null list and for an empty
                    // one, so callers get null rather than an empty list in either case.
                    if (items?.Count > 0)
                        return items!.Cast<IDataItem>().ToList();

                    return null;
                }

                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, "items:" + items.ToStringJson());
                    return null;
                }
            }
        }

        public void SetItems(List<IDataItem> items)
        {
            using (var p = new PerfMonitor(nameof(SetItems)))
            {
                try
                {
                    // Cast is lazy, and ToList forces it here; any element that is not an
                    // OrderReportBusiness throws before the assignment, so items stays unchanged
                    // and no refresh is posted.
                    this.items = items.Cast<OrderReportBusiness>().ToList();

                    // The refresh is posted to the UI thread because RecyclerView expects change
                    // notifications there, and this method may be called from another thread.
                    context.RunOnUiThread(() =>
                    {
                        NotifyDataSetChanged();
                    });
                }

                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            using (var p = new PerfMonitor(nameof(OnBindViewHolder)))
            {
                try
                {
                    // A holder of another type gives null here, and the first property access then
                    // throws into the catch, which leaves the row unbound.
                    var factorListViewHolder = holder as FactorListViewHolder;

                    OrderReportBusiness item = items[position];

                    factorListViewHolder.ID2.Text = item.Id2.ToString();
                    // "N0" gives group separators and no decimals, so 1234567.8 shows as
                    // "1,234,568" under a culture that uses commas.
                    factorListViewHolder.Sum.Text = item.Sum.ToString("N0");
                    // Visibility is set in both branches because holders are recycled; a row that
                    // once hid its description would otherwise stay hidden for the next item.
                    if (!string.IsNullOrEmpty(item.Description))
                    {
                        factorListViewHolder.Description.Text = item.Description;
                        factorListViewHolder.Description.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        factorListViewHolder.Description.Visibility = ViewStates.Gone;
                    }

                    factorListViewHolder.Date.Text = Calendar.MiladiToShamsi(item.Date);
                    factorListViewHolder.FullName.Text = item.CustomerFullName;

                    // A status not listed here leaves whatever background the recycled view last
                    // had.
                    switch (item.ServerStatus)
                    {
                        case ServerStatusForClient.SendFromDevice:
                            factorListViewHolder.ServerSend.SetBackgroundColor(Android.Graphics.Color.LightGray);
                            break;
                        case ServerStatusForClient.Redirect:
                            factorListViewHolder.ServerSend.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.colorAccent)));
                            break;
                        case ServerStatusForClient.Confirm:
                            factorListViewHolder.ServerSend.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                            break;
                        case ServerStatusForClient.Reject:
                            factorListViewHolder.ServerSend.SetBackgroundColor(Android.Graphics.Color.DarkRed);
                            break;
                        case ServerStatusForClient.Fail:
                            factorListViewHolder.ServerSend.SetBackgroundColor(Android.Graphics.Color.DarkRed);
                            break;
                        case ServerStatusForClient.Complete:
                            factorListViewHolder.ServerSend.SetBackgroundColor(Android.Graphics.Color.DarkSeaGreen);
                            break;
                    }
                    factorListViewHolder.ServerSend.SetTextColor(Android.Graphics.Color.White);
                    factorListViewHolder.ServerSend.Text = item.DeliveryShortMessageForAndroid;
                }

                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }

        void ServerSend_Click(object sender, EventArgs e)
        {
            // The status view's parent is taken as the row, because the click arrives on the child
            // view. The position it yields indexes items; a row that is being removed or not yet
            // laid out yields -1, and the click is then ignored.
            var itemPosition = recycler.GetChildAdapterPosition((View)((View)sender).Parent);
            if (itemPosition < 0)
                return;

            SendStatusDialogFragment.NewInstance(items[itemPosition])
                .Show(context.SupportFragmentManager, "errors");
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            using (var p = new PerfMonitor(nameof(OnCreateViewHolder)))
            {
                try
                {
                    // attachToRoot is false because the RecyclerView attaches the row itself;
                    // passing parent still lets the layout parameters from the XML apply.
                    var itemView = LayoutInflater.From(parent.Context)
                        .Inflate(Resource.Layout.FactorListItemTemplate, parent, false);

                    var rowLayout = itemView.FindViewById<ConstraintLayout>(Resource.Id.factor_list_item_parent);

                    var serverSend = itemView.FindViewById<TextView>(Resource.Id.factor_list_item_server_send);


                    // Handlers are added here, not in OnBindViewHolder, so rebinding a recycled
                    // view never stacks extra handlers; each click looks up its item from the
                    // position at click time.
                    serverSend.Click += ServerSend_Click;
                    rowLayout.Click += Parent_Click;

                    return new FactorListViewHolder(itemView);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    // A null holder returned here is passed straight back to the RecyclerView.
                    return null;

                }
            }
        }

        void Parent_Click(object sender, EventArgs e)
        {
            using (var p = new PerfMonitor(nameof(Parent_Click)))
            {
                try
                {
                    var view = (View)sender;
                    // The sender is the row layout itself, so its position is read directly; a
                    // position of -1 makes the indexer throw, and the catch logs it.
                    var itemPosition = recycler.GetChildAdapterPosition(view);
                    var invoiceGuid = items[itemPosition].Guid;
                    this.context.OnListItemClick(invoiceGuid);
                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                }
            }
        }

        /// <summary>
        /// Looks up each row's child views once when the holder is built, so OnBindViewHolder can
        /// set them without searching the view tree on every bind.
        /// </summary>
        public class FactorListViewHolder : RecyclerView.ViewHolder
        {
            public FactorListViewHolder(View itemView) : base(itemView)
            {
                ID2 = ItemView.FindViewById<TextView>(Resource.Id.factor_list_item_ID2);
                Sum = ItemView.FindViewById<TextView>(Resource.Id.factor_list_item_Sum);
                Description = ItemView.FindViewById<TextView>(Resource.Id.factor_list_item_Description);
                Date = ItemView.FindViewById<TextView>(Resource.Id.factor_list_item_Date);
                FullName = ItemView.FindViewById<TextView>(Resource.Id.factor_list_item_FullName);
                ServerSend = ItemView.FindViewById<TextView>(Resource.Id.factor_list_item_server_send);
                Parent = itemView.FindViewById<ConstraintLayout>(Resource.Id.factor_list_item_parent);
            }

            public TextView ID2 { get; }

            public TextView Sum { get; }
            public TextView Description { get;}
            public TextView Date { get; }
            public TextView FullName { get; }
            public TextView ServerSend { get;}
            public ConstraintLayout Parent { get; }
        }
    }
}
