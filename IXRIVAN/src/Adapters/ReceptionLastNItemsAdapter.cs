/*
 * Shows the most recent receptions, newest first, with the count fixed when the adapter is
 * created. The constructor loads every reception, sorts them by date and keeps the first
 * lastNCount; the list is not refreshed afterwards. Binding shows the name and the sum and stripes
 * rows by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using IXRIVAN.ViewAux;
using PacketParser;
using PacketParser.Entities;
using static Android.Views.ViewGroup;
using static Android.Views.LayoutInflater;
using EntityCache.Business;
using Android.Views;

namespace IXRIVAN.Adapters
{
    class ReceptionLastNItemsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Stays null if loading fails, which ItemCount treats as an empty list.
        /// </summary>
        List<ReceptionReportBusiness> receptionList;
        public ReceptionLastNItemsAdapter(int lastNCount)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(ReceptionLastNItemsAdapter)))
                try
                {
                    var list = ReceptionBusiness.GetAll().ToList();

                    // For example, ten receptions with lastNCount 3 keep the three latest dates; a
                    // count of zero or less gives an empty list.
                    receptionList = list.OrderByDescending(x => x.Date).Take(lastNCount).ToList();
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
        }
        public override int ItemCount => receptionList?.Count ?? 0 ;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(OnBindViewHolder)))
                try
                {
                    ReceptionLastNItemsViewHolder vholder = holder as ReceptionLastNItemsViewHolder;
                    var r = receptionList[position];
                    vholder.Name.Text = r.FullName;
                    // N0 shows the sum with group separators and no decimals, following the
                    // current culture.
                    vholder.Price.Text = r.Sum.ToString("N0");
                    // Both branches set a color so a recycled row never keeps the stripe of its
                    // old position; position 0 gets light_blue_lighten5 and position 1 gets
                    // blue_gray_lighten5.
                    if (position % 2 == 0)
                        vholder.Parent.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(vholder.Parent.Context, Resource.Color.light_blue_lighten5)));
                    else
                        vholder.Parent.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(vholder.Parent.Context, Resource.Color.blue_gray_lighten5)));
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(OnCreateViewHolder)))
                try
                {
                    View itemView = From(parent.Context).Inflate(Resource.Layout.LastNItemsReceptionItemView, parent, false);
                    return new ReceptionLastNItemsViewHolder(itemView);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            // Null is returned only after inflation has thrown and been logged.
            return null;
        }

        //=============================================================================================
        class ReceptionLastNItemsViewHolder : RecyclerView.ViewHolder
        {
            public PersianTextView Name { get; set; }
            public PersianTextView Price { get; set; }

            public LinearLayout Parent { get; set; }

            public ReceptionLastNItemsViewHolder(View itemView) : base(itemView)
            {
                Name = itemView.FindViewById<PersianTextView>(Resource.Id.reception_last_items_name);
                Price = itemView.FindViewById<PersianTextView>(Resource.Id.reception_last_items_price);
                Parent = itemView.FindViewById<LinearLayout>(Resource.Id.reception_last_items_parent);
            }
        }
    }
}
