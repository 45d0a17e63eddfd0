/*
 * Lists tickets in a RecyclerView and opens the detail screen of the tapped ticket. The adapter
 * shows the list it was given until UpdateItems swaps in another one, or the nested TicketFilter
 * replaces it with the result of a full-text search. A tap goes through the RecyclerView passed to
 * the constructor, which maps the tapped row back to its current adapter position. That ticket's
 * GUID is then sent to TicketDetActivity as the SelectedGuid extra.
 */
using IXRIVAN.ViewAux;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business.Tickets;
using Android.App;
using PacketParser;
using Java.Lang;
using PacketParser.Entities;
using static Android.Widget.Filter;
using Android.Widget;
using Nito.AsyncEx;
using TicketLib.Activities;
using De.Hdodenhof.CircleImageView;
using AndroidX.ConstraintLayout.Widget;
using Android.Content;
using Java.Interop;
using Android.Runtime;
using TicketLib.Classes;

namespace TicketLib.Adapters
{
    public class TicketListAdapter : RecyclerView.Adapter, IFilterable
    {
        /// <summary>
        /// Holds the caller's list itself rather than a copy, until UpdateItems or the filter
        /// replaces it.
        /// </summary>
        private List<TicketBusiness> items;
        private Activity context;
        private readonly RecyclerView recyclerView;
        /// <summary>
        /// The RecyclerView must be the one this adapter is attached to, because the click handler
        /// uses it to find the position of the tapped row.
        /// </summary>
        public TicketListAdapter(Activity activity, List<TicketBusiness> tickets, RecyclerView recyclerView)
        {
            items = tickets;
            context = activity;
            this.recyclerView = recyclerView;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            using (PerfMonitor perf = new PerfMonitor(nameof(OnBindViewHolder)))
            {
                try
                {
                    // A holder of any other type is left untouched.
                    if (!(holder is TicketListViewHolder vh))
                        return;

                    var item = items[position];
                    vh.Title.Text = item.Title;
                    // Modified drives both the relative time text and its colour, so the colour
                    // follows how long ago the ticket changed.
                    vh.Time.Text = Utilities.TimeDifferenceToString(item.Modified);
                    vh.Time.SetTextColor(Android.Graphics.Color.ParseColor(Utilities.TimeDifferenceToHexColor(item.Modified)));
                    vh.Status.Text = item.StatusName;
                    vh.Name.Text = Utilities.GetDisplay(item.DestinationType);
                    vh.Title.Text = item.Title;
                    vh.LastAnswer.Text = item.LastConversation;
                    vh.Profile.Post(() => // this will ensure that the UI is fully inflated
                    {
                        vh.Profile.SetImageResource(Resource.Drawable.ic_support48dp_black);
                    });
                    // Removing before adding keeps exactly one handler on a recycled holder. The
                    // same method serves every row and finds its row from sender.
                    vh.ConstraintLayout.Click -= ConstraintLayout_Click;
                    vh.ConstraintLayout.Click += ConstraintLayout_Click;
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        
        private void ConstraintLayout_Click(object sender, EventArgs e)
        {
            using (PerfMonitor perf = new PerfMonitor(nameof(ConstraintLayout_Click)))
            {
                try
                {
                    // The position is looked up at click time rather than captured at bind, so the
                    // click follows whatever the holder shows now. A click while the layout is
                    // changing can give -1, and such a click is ignored.
                    TicketListViewHolder vh = recyclerView.GetChildViewHolder((View)sender) as TicketListViewHolder;
                    int position = recyclerView.GetChildAdapterPosition(vh.ConstraintLayout);
                    if (position == RecyclerView.NoPosition)
                        return;
                    Intent i = new Intent(context, typeof(TicketDetActivity));
                    // Only the GUID string goes into the Intent, under the key SelectedGuid.
                    i.PutExtra("SelectedGuid", items[position].Guid.ToString());
                    context.StartActivity(i);
                }
                catch (Java.Lang.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            using (PerfMonitor perf = new PerfMonitor(nameof(OnCreateViewHolder)))
            {
                try
                {
                    // Inflated without attaching, because RecyclerView attaches the row itself. On
                    // failure the error is logged and null is returned.
                    return new TicketListViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RecyclerViewTickets, parent, false));
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        public override int ItemCount => items.Count();
        public global::Android.Widget.Filter Filter { get; }

        class TicketListViewHolder : RecyclerView.ViewHolder
        {
            public CircleImageView Profile { get; private set; }
            public PersianTextView Time { get; private set; }
            public PersianTextView Status { get; private set; }
            public PersianTextView Title { get; private set; }
            public PersianTextView Name { get; private set; }
            public PersianTextView LastAnswer { get; private set; }
            public ConstraintLayout ConstraintLayout { get; private set; }
            public TicketListViewHolder(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {

            }
            public TicketListViewHolder(View itemView)
                : base(itemView)
            {
                Profile = itemView.FindViewById<CircleImageView>(Resource.Id.profile);
                Time = itemView.FindViewById<PersianTextView>(Resource.Id.time);
                Status = itemView.FindViewById<PersianTextView>(Resource.Id.status);
                Title = itemView.FindViewById<PersianTextView>(Resource.Id.title);
                Name = itemView.FindViewById<PersianTextView>(Resource.Id.name);
                LastAnswer = itemView.FindViewById<PersianTextView>(Resource.Id.LastAnswer);
                ConstraintLayout = itemView.FindViewById<ConstraintLayout>(Resource.Id.rcTicketListConstraint);
            }
        }
        /// <summary>
        /// Searches for the typed text and puts the matches into the adapter. Android runs
        /// PerformFiltering on a worker thread and PublishResults afterwards, so the matches travel
        /// between the two as Java objects inside FilterResults.
        /// </summary>
        class TicketFilter : global::Android.Widget.Filter
        {
            private TicketListAdapter adapter;
            private Activity context;
            private List<TicketBusiness> list;
            public TicketFilter(IEnumerable<TicketBusiness> list, TicketListAdapter adapter, Activity context, Guid group)
            {
                this.list = list.ToList() ?? throw new ArgumentNullException("list");
                this.adapter = adapter ?? throw new ArgumentNullException("adapter");
                this.context = context;
            }

            protected override FilterResults PerformFiltering(ICharSequence constraint)
            {
                FilterResults results = new FilterResults { };
                try
                {
                    // FixString normalises the text and Trim removes outer spaces, so " abc " and
                    // "abc" run the same search.
                    string query = constraint.ToString();
                    query = PacketParser.Text.FixString(query).Trim();
                    // AsyncContext.Run blocks this worker thread until the async search finishes,
                    // because PerformFiltering must return its results synchronously.
                    List<TicketBusiness> ticList = AsyncContext.Run(() => TicketBusiness.FullSearchAsync(query));
                    // Each ticket is converted with ToJavaObject because FilterResults carries
                    // Java objects. PublishResults converts them back with ToNetObject.
                    results.Values = Java.Lang.Object.FromArray(ticList
                                                                                .Select(x => x.ToJavaObject())
                                                                                .ToArray());
                    results.Count = ticList.Count();
                    constraint.Dispose();
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                // If the search throws, the empty results are returned here, and PublishResults
                // then gives the adapter an empty list.
                return results;
            }

            protected override void PublishResults(ICharSequence constraint, FilterResults results)
            {
                try
                {
                    // The tickets are copied out into a .NET list sorted ascending by DateM before
                    // the Java wrapper of the values is disposed.
                    using (var values = results.Values)
                        if (values == null)
                            adapter.items = new List<TicketBusiness>();
                        else
                            adapter.items = values
                                            .ToArray<Java.Lang.Object>()
                                            .ToList()
                                            .Select(x => x.ToNetObject<TicketBusiness>())
                                            .OrderBy(x => x.DateM)
                                            .ToList();
                    // The refresh is posted to the UI thread through the adapter's activity.
                    adapter.context.RunOnUiThread(() =>
                    {
                        adapter.NotifyDataSetChanged();
                    });
                    constraint.Dispose();
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        internal void UpdateItems(List<TicketBusiness> tickets)
        {
            try
            {
                items.Clear();
                items = tickets;
                // Every row is rebound, since the new list can differ at any position.
                NotifyDataSetChanged();
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
