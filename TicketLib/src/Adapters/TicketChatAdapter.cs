/*
 * Shows the messages of one ticket as a chat list, oldest first, with each row drawn as either a
 * sent bubble or a received bubble. The constructor and UpdateItems both sort the messages by
 * DateM and keep the sorted list. OnCreateViewHolder inflates one layout that holds both bubbles.
 * OnBindViewHolder picks a side from the cache source and the user GUIDs read at construction,
 * then hands the row to PopulateSentMessage or PopulateReceivedMessage. Sent rows also show a
 * delivery icon, and only rows in Retry respond to taps, with a toast.
 */
using Android.OS;
using PacketParser;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Android.Content;
using EntityCache.Business.Tickets;
using TicketLib.Classes;
using AndroidX.ConstraintLayout.Widget;
using Android.App;

namespace TicketLib.Adapters
{
    public class TicketChatAdapter : RecyclerView.Adapter
    {
        Context context;
        List<TicketDetBusiness> items;

        /// <summary>
        /// Both GUIDs are stored as strings so they can be compared directly with each message's
        /// string Destination and Source. They are read once, in the constructor, so a change of
        /// user needs a new adapter.
        /// </summary>
        string CusGuid = "";
        string sourceGuid = "";
        public TicketChatAdapter(Context context, List<TicketDetBusiness> items)
        {
            this.context = context;
            // Sorted ascending by DateM into a new list, so position 0 is the oldest message and
            // the caller's list keeps its own order.
            this.items = items.OrderBy(o => o.DateM).ToList();
            // Each GUID falls back to Guid.Empty when Get() returns null, so the strings compared
            // during binding are never null.
            CusGuid = (EntityCache.Business.UserInformationBusiness.Get()?.UserAccountingGuid ?? Guid.Empty).ToString();
            sourceGuid = (EntityCache.Business.UserInformationBusiness.Get()?.TafsilGuid ?? Guid.Empty).ToString();
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The callback is timed by a PerfMonitor disposed at the end of the using block.
            // Exceptions are logged instead of thrown, so a failing row leaves the rest of the
            // list bound.
            using (PerfMonitor perf = new PerfMonitor(nameof(OnBindViewHolder)))
            {
                try
                {
                    var item = items[position];
                    // Which side a message goes on depends on the cache source. For SyvomexBarAz, a
                    // message is sent when it is addressed to this user and did not come from
                    // sourceGuid. For SyvomexMobile, it is sent when it is not addressed to
                    // CusGuid. Everything else, including any other source, is shown as received.
                    if ((TicketLibCache.Cache.Source == ENSource.SyvomexBarAz &&
                      (item.Destination == CusGuid || item.Destination == sourceGuid)) && item.Source != sourceGuid)
                    {
                        // The as cast gives null for a holder of another type. The resulting error
                        // is then raised and logged inside the populate method.
                        PopulateSentMessage(item, holder as TicketChatViewHolder);
                    }
                    else if (TicketLibCache.Cache.Source == ENSource.SyvomexMobile && item.Destination != CusGuid)
                    {
                        PopulateSentMessage(item, holder as TicketChatViewHolder);
                    }
                    else
                    {
                        PopulateReceivedMessage(item, holder as TicketChatViewHolder);
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
            
        }
        private void PopulateReceivedMessage(TicketDetBusiness item, TicketChatViewHolder vh)
        {
            using (PerfMonitor perf = new PerfMonitor(nameof(PopulateReceivedMessage)))
            {
                try
                {
                    // Both bubbles are set on every bind because a recycled holder may still show
                    // the other side from its previous message.
                    vh.sentMessageConstraintLayout.Visibility = ViewStates.Gone;
                    vh.ReceiveMessageConstraintLayout.Visibility = ViewStates.Visible;
                    vh.ReceiveText.Text = item.Desc;
                    // Received rows show DateM, while sent rows show InsertDate.
                    vh.ReceiveDateTime.Text = Utilities.TimeDifferenceToString(item.DateM);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        private void PopulateSentMessage(TicketDetBusiness item, TicketChatViewHolder vh)
        {
            using (PerfMonitor perf = new PerfMonitor(nameof(PopulateSentMessage)))
            {
                try
                {
                    vh.ReceiveMessageConstraintLayout.Visibility = ViewStates.Gone;
                    vh.sentMessageConstraintLayout.Visibility = ViewStates.Visible;
                    vh.SentText.Text = item.Desc;
                    vh.SentDateTime.Text = Utilities.TimeDifferenceToString(item.InsertDate);
                    // The Retry handler from an earlier bind is removed first, so a recycled
                    // holder keeps at most one, and only while its message is in Retry.
                    vh.SentStatus.Click -= SentStatus_Click;
                    // The checks run in order, so Seen wins over every status. A message with
                    // ServerStatus Retry but Seen true gets the double check and no click handler.
                    // Any status not listed here gets the waiting icon.
                    if (item.ServerStatus == ServerStatusForClient.Seen || item.Seen)
                        vh.SentStatus.SetImageResource(Resource.Drawable.ic_ic_double_check);
                    else if (item.ServerStatus == ServerStatusForClient.NotReady)
                        vh.SentStatus.SetImageResource(Resource.Drawable.ic_sended);
                    else if (item.ServerStatus == ServerStatusForClient.Done)
                        vh.SentStatus.SetImageResource(Resource.Drawable.ic_check);
                    else if (item.ServerStatus == ServerStatusForClient.Retry)
                    {
                        vh.SentStatus.SetImageResource(Resource.Drawable.ic_refresh);
                        vh.SentStatus.Click += SentStatus_Click;
                    }
                    else
                        vh.SentStatus.SetImageResource(Resource.Drawable.ic_wating);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Attached only while a sent row is in Retry. It shows a long toast with a fixed message
        /// and sends nothing itself.
        /// </summary>
        private void SentStatus_Click(object sender, EventArgs e)
        {
            Toast.MakeText(context, "این پیام به صورت خودکار بعدا ارسال خواهد شد", ToastLength.Long).Show();
        }

        /// <summary>
        /// Holds the views of both bubbles of one row. The adapter hides one and shows the other on
        /// each bind.
        /// </summary>
        class TicketChatViewHolder : RecyclerView.ViewHolder
        {
            public ConstraintLayout ReceiveMessageConstraintLayout { get; set; }
            public TextView ReceiveText { get; set; }
            public TextView ReceiveDateTime { get; set; }

            public ConstraintLayout sentMessageConstraintLayout { get; set; }
            public TextView SentText { get; set; }
            public TextView SentDateTime { get; set; }
            public ImageView SentStatus { get; set; }
            /// <summary>
            /// Used when the runtime wraps an existing Java object. No views are looked up here, so
            /// the properties stay null in that case.
            /// </summary>
            public TicketChatViewHolder(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {

            }
            public TicketChatViewHolder(View itemView)
                : base(itemView)
            {
                ReceiveMessageConstraintLayout = itemView.FindViewById<ConstraintLayout>(Resource.Id.receiveMessage);
                ReceiveText = itemView.FindViewById<TextView>(Resource.Id.receiveText);
                ReceiveDateTime = itemView.FindViewById<TextView>(Resource.Id.receiveDateTime);

                sentMessageConstraintLayout = itemView.FindViewById<ConstraintLayout>(Resource.Id.sentMessage);
                SentText = itemView.FindViewById<TextView>(Resource.Id.sentText);
                SentDateTime = itemView.FindViewById<TextView>(Resource.Id.sentDateTime);
                SentStatus = itemView.FindViewById<ImageView>(Resource.Id.sentStatus);
            }
        }

        internal void UpdateItems(List<TicketDetBusiness> detBusinesses)
        {
            try
            {
                items = detBusinesses.OrderBy(o => o.DateM).ToList();
                // Rebinds every row, since after sorting the new list can differ at any position.
                NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            using (PerfMonitor perf = new PerfMonitor(nameof(OnCreateViewHolder)))
            {
                try
                {
                    // Inflated without attaching, because RecyclerView attaches the row itself. On
                    // failure the error is logged and null is returned to RecyclerView.
                    return new TicketChatViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RecyclerViewTicketChat, parent, false));
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        public override int ItemCount => items.Count;
    }
}
