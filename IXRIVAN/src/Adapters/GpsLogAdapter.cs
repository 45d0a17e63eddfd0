/*
 * Shows Logger entries as rows, each with its own background colour, its message and a formatted
 * timestamp. OnCreateViewHolder inflates the row and the holder caches its three views, then
 * OnBindViewHolder fills them. Both steps run inside a PerfMonitor scope and log any exception
 * instead of throwing it. The adapter keeps the caller's list reference without copying it, and a
 * null list counts as zero rows.
 */
using Android.App;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using System;
using System.Collections.Generic;
using IXRIVAN.Classes;
using IXRIVAN.Classes.Misc;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using View = Android.Views.View;

namespace IXRIVAN.Adapters
{
    public class GpsLogAdapter : RecyclerView.Adapter
    {
        private Activity context;
        private RecyclerView recycler;
        private List<Logger> gpsLogs;

        public GpsLogAdapter(Activity context, RecyclerView recycler, List<Logger> gpsLogs)
        {
            this.context = context;
            this.recycler = recycler;
            this.gpsLogs = gpsLogs;
        } 

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {

                try
                {
                    var item = gpsLogs[position];
                    var vh = holder as GpsLogViewHolder;

                    // The background colour comes from each entry, so rows can differ in colour,
                    // for example by kind of log entry.
                    vh.Container.SetBackgroundColor(item.Color);
                    vh.MessageTv.Text = item.Message;
                    // HH gives 24-hour time. In a custom format, "/" becomes the current culture's
                    // date separator, and the date follows that culture's calendar.
                    vh.DateTimeTv.Text = item.DateM.ToString("yyyy/MM/dd HH:mm:ss");
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder
            (ViewGroup parent, int viewType)
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {

                try
                {
                    var itemView = LayoutInflater.From(parent.Context)
                        .Inflate(Resource.Layout.gpslog_row, parent, false);


                    return new GpsLogViewHolder(itemView);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// A null list gives a count of 0 instead of throwing.
        /// </summary>
        public override int ItemCount 
            => gpsLogs?.Count ?? default(int);

        class GpsLogViewHolder : RecyclerView.ViewHolder
        {
            public PersianTextView DateTimeTv { get; set; }
            public PersianTextView MessageTv { get; set; }
            public ConstraintLayout Container { get; set; }

            public GpsLogViewHolder(View itemView) : base(itemView)
            {
                DateTimeTv = itemView.FindViewById<PersianTextView>(Resource.Id.txt_gpslog_Time);
                MessageTv = itemView.FindViewById<PersianTextView>(Resource.Id.txt_gpslog_Message);
                Container = itemView.FindViewById<ConstraintLayout>(Resource.Id.layout_gpslog_container);
            }
        }
    }
}
