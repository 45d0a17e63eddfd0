/*
 * Lists payment reports in a RecyclerView, optionally narrowed at construction to those whose
 * description contains a search string. Rows use FactorListAdapter's view holder and show the
 * number, sum, description, converted date, name and a server-send badge colored by ServerStatus.
 * Tapping the badge opens a send-status dialog for that payment. Tapping the row opens
 * ReceptionActivity with the payment's Guid, final flag and customer Guid as extras. Both click
 * handlers find the position from the tapped view at click time, using the recycler passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using IXRIVAN.Activities;
using PacketParser;
using PacketParser.Entities;
using static IXRIVAN.Adapters.FactorListAdapter;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;
using View = Android.Views.View;

namespace IXRIVAN.Adapters
{
    class PaymentListAdapter : RecyclerView.Adapter
    {
        private readonly AppCompatActivity context;
        private readonly RecyclerView recycler;
        /// <summary>
        /// Starts as an empty list, so ItemCount is zero if the constructor throws before assigning
        /// it.
        /// </summary>
        List<PardakhtReportBusiness> items = new List<PardakhtReportBusiness>();

        public PaymentListAdapter(AppCompatActivity context, List<PardakhtReportBusiness> items, string searchString, RecyclerView recycler)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(PaymentListAdapter)))
                try
                {
                    this.context = context;
                    this.recycler = recycler;

                    // With no search string the caller's list is used as is, not copied, so later
                    // changes to that list show up in the adapter.
                    if (string.IsNullOrEmpty(searchString))
                        this.items = items;
                    else
                    {
                        this.items = new List<PardakhtReportBusiness>();
                        foreach (var payment in items)
                        {
                            // string.Contains is ordinal and case-sensitive, and payments without
                            // a description never match; for example, searching "rent" keeps "rent
                            // May" but not "Rent May".
                            if (payment.Description != null && payment.Description.Contains(searchString))
                                this.items.Add(payment);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
        }

        public override int ItemCount => items.Count;

        /// <summary>
        /// Returns Guid.Empty for an out-of-range position, after logging the exception.
        /// </summary>
        public Guid GetItemGuid(int position)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(GetItemGuid)))
                try
                {
                    return items[position].Guid;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    
                }

            return Guid.Empty;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(OnBindViewHolder)))
                try
                {
                    // The payment row is bound through FactorListAdapter's holder; if holder is
                    // not that type, vholder is null, so the first property access throws and is
                    // logged.
                    FactorListAdapter.FactorListViewHolder vholder = holder as FactorListAdapter.FactorListViewHolder;
                    var visit = items[position];

                    vholder.ID2.Text = visit.Id2.ToString();
                    // N0 adds group separators and rounds away decimals according to the current
                    // culture; for example, 1234567.6 shows as 1,234,568 under an English culture.
                    vholder.Sum.Text = visit.Sum.ToString("N0");

                    // Visibility is set in both branches because holders are recycled, and a row
                    // hidden for an earlier payment must show again.
                    if (!string.IsNullOrEmpty(visit.Description))
                    {
                        vholder.Description.Text = visit.Description;
                        vholder.Description.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        vholder.Description.Visibility = ViewStates.Gone;
                    }

                    vholder.Date.Text = Calendar.MiladiToShamsi(visit.Date);
                    vholder.FullName.Text = visit.FullName;

                    // hasError and accessError share dark red; a status not listed here leaves
                    // whatever background the view already had.
                    switch (visit.ServerStatus)
                    {

                        case ServerStatusForClient.notConnectedYet:
                            vholder.ServerSend.SetBackgroundColor(Color.LightGray);
                            break;
                        case ServerStatusForClient.loading:
                            vholder.ServerSend.SetBackgroundColor(new Color(ContextCompat.GetColor(context, Resource.Color.blue_gray_lighten1)));
                            break;
                        case ServerStatusForClient.success:
                            vholder.ServerSend.SetBackgroundColor(Color.DarkGreen);
                            break;
                        case ServerStatusForClient.hasError:
                            vholder.ServerSend.SetBackgroundColor(Color.DarkRed);
                            break;
                        case ServerStatusForClient.accessError:
                            vholder.ServerSend.SetBackgroundColor(Color.DarkRed);
                            break;
                        case ServerStatusForClient.SentBeforeHowNo:
                            vholder.ServerSend.SetBackgroundColor(Color.DarkSeaGreen);
                            break;
                    }

                    // White text is set for every status, on top of the background chosen above.
                    vholder.ServerSend.SetTextColor(Color.White);
                    vholder.ServerSend.Text = visit.DeliveryShortMessageForAndroid;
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
                    var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.PaymentListItemView, parent, false);

                    var container = itemView.FindViewById<AndroidX.ConstraintLayout.Widget.ConstraintLayout>(Resource.Id.parent);
                    var ServerSend = itemView.FindViewById<TextView>(Resource.Id.ServerSend);
                    // Handlers are attached once per created row, and the position is looked up on
                    // each tap, so a recycled row acts on the payment it currently shows.
                    ServerSend.Click += ServerSend_Click;

                    container.Click += Parent_Click;

                    return new FactorListViewHolder(itemView);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    
                }

            // Reached only after an exception has been logged.
            return null;
        }

        private void ServerSend_Click(object sender, EventArgs e)
        {
            // The badge's direct parent is taken as the row view passed to
            // GetChildAdapterPosition.
            var position = recycler.GetChildAdapterPosition((View)((View)sender).Parent);
            // A row mid-removal gives -1, so the tap is ignored in that case.
            if (position < 0)
                return;
            IXRIVAN.Fragments.SendStatusDialogFragment.NewInstance(items[position]).Show(((AndroidX.Fragment.App.FragmentActivity)context).SupportFragmentManager, "errors");


        }

        private void Parent_Click(object sender, EventArgs e)
        {
            using (PerfMonitor p = new PerfMonitor(nameof(Parent_Click)))
                try
                {
                    var item = (View)sender;
                    // The clicked container's position is looked up directly; if it is invalid,
                    // items[position] throws, which is caught and logged, so the tap does nothing.
                    var position = recycler.GetChildAdapterPosition(item);
                    var payment = items[position];
                    var guid = payment.Guid;

                    Intent intent = new Intent(context, typeof(ReceptionActivity));

                    intent.PutExtra("PaymentGuid", guid.ToString());
                    // isFinal is the inverse of IsTemp, and isReception is always false when
                    // opened from this list.
                    intent.PutExtra("isFinal", !payment.IsTemp);
                    intent.PutExtra("CustomerGuid", payment.TafsilGuid.ToString());
                    intent.PutExtra("isReception", false);

                    context.StartActivity(intent);

                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    
                }
        }
    }
}
