/*
 * Shows receptions in a RecyclerView, using the factor list's row layout and FactorListViewHolder.
 * The list can be narrowed at construction to receptions whose Description contains a search text.
 * Each row shows a number, sum, date, name, description and a server send badge whose colour
 * follows ServerStatus. Clicks are resolved to a row through recycler: the badge opens a status
 * dialog for that reception, and the rest of the row opens ReceptionActivity with the reception's
 * keys in the intent. GetItems and SetItems implement ISwipeable by exchanging the list as
 * IDataItem values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityCache.Business;
using PacketParser;
using PacketParser.Entities;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using IXRIVAN.Fragments;
using AndroidX.Fragment.App;
using Android.Content;
using IXRIVAN.Activities;

namespace IXRIVAN.Adapters
{
    class ReceptionListAdapter : RecyclerView.Adapter, EntityCache.Business.ISwipeable<EntityCache.Business.IDataItem>
    {
        /// <summary>
        /// Initialized here, so the list is non-null even if the constructor throws before
        /// assigning it.
        /// </summary>
        List<ReceptionReportBusiness> items = new List<ReceptionReportBusiness>();
        private readonly AppCompatActivity context;
        private readonly RecyclerView recycler;

        public ReceptionListAdapter(AppCompatActivity context, IEnumerable<ReceptionReportBusiness> items, string searchString, RecyclerView recycler)
        {
            using (new PerfMonitor())
            {
                try
                {
                    this.context = context;
                    this.recycler = recycler;

                    // A null or empty search keeps all items. Otherwise the list keeps only items
                    // whose non-null Description contains searchString; string.Contains is ordinal
                    // and case-sensitive, so a search for "cash" keeps "paid cash" but not "Cash".
                    if (string.IsNullOrEmpty(searchString))
                    {
                        this.items = items.ToList();
                    }
                    else
                    {
                        this.items = new List<ReceptionReportBusiness>();

                        foreach (var item in items)
                        {
                            if (item.Description != null && item.Description.Contains(searchString))
                            {
                                this.items.Add(item);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public override int ItemCount
        {
            get
            {
                return items.Count;
            }
        }

        /// <summary>
        /// After logging, an invalid position yields a new empty ReceptionReportBusiness instead of
        /// an exception.
        /// </summary>
        public ReceptionReportBusiness this[int position]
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
                    return new ReceptionReportBusiness();
                }
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            using (new PerfMonitor())
            {
                try
                {
                    // The holder was built by OnCreateViewHolder as a
                    // FactorListAdapter.FactorListViewHolder, so the views bound here are that
                    // class's fields.
                    var viewholder = holder as FactorListAdapter.FactorListViewHolder;
                    var row = items[position];

                    viewholder.ID2.Text = row.Id2.ToString();
                    viewholder.Sum.Text = row.Sum.ToString("N0");
                    // An empty description is hidden; its old text stays in place but is not
                    // visible.
                    if (!string.IsNullOrEmpty(row.Description))
                    {
                        viewholder.Description.Text = row.Description;
                        viewholder.Description.Visibility = Android.Views.ViewStates.Visible;
                    }
                    else
                    {
                        viewholder.Description.Visibility = Android.Views.ViewStates.Gone;
                    }
                    viewholder.Date.Text = Calendar.MiladiToShamsi(row.Date);
                    viewholder.FullName.Text = row.FullName;
                    // A status not listed here keeps whatever background the recycled view already
                    // had.
                    switch (row.ServerStatus)
                    {
                        case ServerStatusForClient.NotSet:
                            viewholder.ServerSend.SetBackgroundColor(Android.Graphics.Color.LightGray);
                            break;
                        case ServerStatusForClient.Init:
                            viewholder.ServerSend.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.clr_Orange)));
                            break;
                        case ServerStatusForClient.Done:
                            viewholder.ServerSend.SetBackgroundColor(Android.Graphics.Color.DarkGreen);
                            break;
                        case ServerStatusForClient.Failed:
                            viewholder.ServerSend.SetBackgroundColor(Android.Graphics.Color.DarkRed);
                            break;
                        case ServerStatusForClient.AuthenticationFailed:
                            viewholder.ServerSend.SetBackgroundColor(Android.Graphics.Color.DarkRed);
                            break;
                        case ServerStatusForClient.Bypassed:
                            viewholder.ServerSend.SetBackgroundColor(Android.Graphics.Color.DarkSeaGreen);
                            break;
                        case ServerStatusForClient.ExceptionAtProcess:
                            viewholder.ServerSend.SetBackgroundColor(Android.Graphics.Color.Purple);
                            break;
                    }
                    // The badge always gets white text on its status colour, and its text comes
                    // from the row.
                    viewholder.ServerSend.SetTextColor(Android.Graphics.Color.White);
                    viewholder.ServerSend.Text = row.DeliveryShortMessageForAndroid;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }


        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            using (new PerfMonitor())
            {
                try
                {
                    var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_factor_list, parent, false);
                    var parentView = itemView.FindViewById<AndroidX.ConstraintLayout.Widget.ConstraintLayout>(Resource.Id.parent);
                    var btn = itemView.FindViewById<TextView>(Resource.Id.server_send);
                    // The handlers are attached once per created holder and look up their row at
                    // click time, so they stay correct when the holder is rebound to other
                    // positions.
                    btn.Click += ServerSend_Click;
                    parentView.Click += Parent_Click;
                    return new FactorListAdapter.FactorListViewHolder(itemView);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        private void ServerSend_Click(object sender, EventArgs e)
        {
            // The button's direct parent must be the row view that the RecyclerView holds. If it
            // is not, or the row has no adapter position, the position is -1 and the click is
            // ignored.
            var SelectedItemPosition = recycler.GetChildAdapterPosition((View)((View)sender).Parent);
            if (SelectedItemPosition < 0)
                return;
            var item = items[SelectedItemPosition];
            SendStatusDialogFragment.NewInstance(item).Show(context.SupportFragmentManager, "errors");
        }

        private void Parent_Click(object sender, EventArgs e)
        {
            using (new PerfMonitor())
            {
                try
                {
                    // Here the sender is the row's parent layout itself, so its position is read
                    // directly. A position of -1 makes the list access throw, and the catch logs
                    // it.
                    var viewparent = (View)sender;
                    var position = recycler.GetChildAdapterPosition(viewparent);
                    var row = items[position];
                    var receptionGuid = row.Guid;

                    var intent = new Intent(context, typeof(ReceptionActivity));
                    intent.PutExtra("ReceptionGuid", receptionGuid.ToString());
                    // A non-temporary reception is opened as final, and both Guids are passed as
                    // strings.
                    intent.PutExtra("isFinal", !row.IsTemp);
                    intent.PutExtra("CustomerGuid", row.TafsilGuid.ToString());
                    intent.PutExtra("isReception", true);
                    context.StartActivity(intent);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Returns a new list holding the same objects, so adding or removing entries in it leaves
        /// the adapter unchanged until SetItems is called.
        /// </summary>
        public List<IDataItem> GetItems()
        {
            using (new PerfMonitor())
            {
                try
                {
                    return items.Cast<IDataItem>().ToList();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Every element must be a ReceptionReportBusiness. Otherwise ToList throws
        /// InvalidCastException, which is logged, and the current items stay. No change
        /// notification is raised here.
        /// </summary>
        public void SetItems(List<IDataItem> items)
        {
            using (new PerfMonitor())
            {
                try
                {
                    this.items = items.Cast<ReceptionReportBusiness>().ToList();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
    }
}
