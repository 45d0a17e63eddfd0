/*
 * Loads a fixed set of payment records once, when the adapter is built, and shows each as a row
 * with its name and sum. OnCreateViewHolder inflates a row and caches its views in a holder, and
 * OnBindViewHolder fills that holder from the list by position. Each of the two callbacks times
 * itself with a PerfMonitor and logs any exception through WebErrorLog instead of throwing.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using View = Android.Views.View;

namespace IXRIVAN.Adapters
{
    /// <summary>
    /// Shows the latest payments, newest first, striped in alternating greys.
    /// </summary>
    public class PaymentListNItemsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Set only in the constructor and never reloaded here, so payments added later appear only
        /// in a new adapter.
        /// </summary>
        private List<PardakhtReportBusiness> paymentList;

        /// <summary>
        /// Take(count) returns fewer rows when there are not enough payments, e.g. 3 payments with
        /// count 5 gives 3 rows; a count of zero or less gives an empty list.
        /// </summary>
        public PaymentListNItemsAdapter(int count) 
            => paymentList = PardakhtBusiness.GetAll().OrderByDescending(o => o.Date).Take(count).ToList();

        public override int ItemCount 
            => paymentList?.Count ?? default(int);

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            PerfMonitor monitor = new PerfMonitor();

            try
            {
                // If the holder is of another type, the cast gives null, and the following access
                // throws into the catch, which logs it and leaves the row unbound.
                var viewHolder = holder as PaymentLastNItemsViewHolder;

                PardakhtReportBusiness item = paymentList[position];

                viewHolder.Name.Text = item.FullName;
                // "N0" adds group separators and rounds to whole units, e.g. 1234567.6 shows as
                // 1,234,568.
                viewHolder.Price.Text = item.Sum.ToString("N0");
                // Even positions get Grey50 and odd ones Grey100, so rows alternate from the top.
                if (position % 2 == 0)
                {
                    viewHolder.Parent.SetBackgroundColor(new Color(
                        ContextCompat.GetColor(viewHolder.Parent.Context, Resource.Color.Grey50)));
                }
                else
                {
                    viewHolder.Parent.SetBackgroundColor(new Color(
                        ContextCompat.GetColor(viewHolder.Parent.Context, Resource.Color.Grey100)));
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            finally
            {
                // The monitor is closed in finally so that it ends even when binding throws.
                monitor.Dispose("");
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder
            (ViewGroup parent, int viewType)
        {
            PerfMonitor monitor = new PerfMonitor();

            try
            {
                var itemView = LayoutInflater.From(parent.Context)
                    .Inflate(Resource.Layout.paymentlastnitem_row, parent, false);

                return new PaymentLastNItemsViewHolder(itemView);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                // Null is returned only after logging, because RecyclerView will throw on it.
                return null;
            }
            finally
            {
                // This runs after the try's return value is computed, so the monitor also ends on
                // the success path.
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Looks up the three views once per inflated row, so each bind only sets their text and
        /// color.
        /// </summary>
        class PaymentLastNItemsViewHolder : RecyclerView.ViewHolder
        {
            public ViewAux.PersianTextView Name { get; set; }
            public ViewAux.PersianTextView Price { get; set; }
            public LinearLayout Parent { get; set; }

            public PaymentLastNItemsViewHolder(View itemView) : base(itemView)
            {
                Name = itemView.FindViewById<ViewAux.PersianTextView>(Resource.Id.txt_paymentlastnitem_name);
                Price = itemView.FindViewById<ViewAux.PersianTextView>(Resource.Id.txt_paymentlastnitem_sum);
                Parent = itemView.FindViewById<LinearLayout>(Resource.Id.layout_paymentlastNitem_parent);
            }
        }
    }
}
