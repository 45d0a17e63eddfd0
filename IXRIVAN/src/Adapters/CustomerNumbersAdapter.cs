/*
 * Binds a list of TafsilNumberBusiness phone numbers to RecyclerView rows that show a title and
 * number, with edit, dial and SMS buttons. OnCreateViewHolder inflates the row and the holder
 * looks up its child views once, and OnBindViewHolder fills the text and attaches the click
 * handlers. The dial and SMS handlers are lambdas that capture the bound item and are stored on
 * the holder, so the next bind can detach them. Edit uses one shared method that finds the row's
 * position from the clicked view's parent and opens an edit dialog with the whole list, the
 * customer Guid and the chosen number.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business.Accounting;
using Java.Util;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using Object = Java.Lang.Object;

namespace IXRIVAN.Adapters
{
    class CustomerNumbersAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Used to start the dial and SMS activities and to get the SupportFragmentManager that
        /// shows the edit dialog.
        /// </summary>
        private readonly AppCompatActivity context;
        /// <summary>
        /// Needed only by Edit_Click, to turn a clicked row view back into an adapter position.
        /// </summary>
        private readonly RecyclerView recyclerView;
        /// <summary>
        /// The constructor replaces this initial list with the caller's list. The same reference is
        /// handed to the edit dialog.
        /// </summary>
        private List<TafsilNumberBusiness> items = new List<TafsilNumberBusiness>();
        private readonly Guid customerGuid;

        public override int ItemCount
        {
            get { return items.Count; }
        }

        public class CustomerNumbersAdapterViewHolder : RecyclerView.ViewHolder
        {
            public PersianTextView Title { get; set; }
            public PersianTextView Number { get; set; }
            public ImageView Edit { get; set; }
            public ImageView Call { get; set; }
            public ImageView Sms { get; set; }
            /// <summary>
            /// These keep the delegate attached at the last bind. A new lambda never equals an
            /// earlier one, so `-=` works only with the stored reference.
            /// </summary>
            public EventHandler CallHandler { get; set; }
            public EventHandler SmsHandler { get; set; }

            public CustomerNumbersAdapterViewHolder(View itemView) : base(itemView)
            {
                Title = itemView.FindViewById<PersianTextView>(Resource.Id.txt_CustomerNumbers_Title);
                Number = itemView.FindViewById<PersianTextView>(Resource.Id.txt_CustomerNumbers_Number);
                Edit = itemView.FindViewById<ImageView>(Resource.Id.cb_CustomerNumbers_edit);
                Call = itemView.FindViewById<ImageView>(Resource.Id.cb_CustomerNumbers_call);
                Sms = itemView.FindViewById<ImageView>(Resource.Id.cb_CustomerNumbers_sms);
            }
        }

        public CustomerNumbersAdapter(AppCompatActivity context, RecyclerView recyclerView
            , List<TafsilNumberBusiness> data, Guid customerGuid)
        {
            // A null list is rejected before any other field is set.
            items = data ?? throw new Exception("لیست ورودی اداپتر شماره های مشتری نال است");
            this.context = context;
            this.recyclerView = recyclerView;
            this.customerGuid = customerGuid;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because RecyclerView adds the row to itself.
            View itemView = LayoutInflater.From(parent.Context).Inflate
                    (Resource.Layout.Customer_Number_row, parent, false);
            return new CustomerNumbersAdapterViewHolder(itemView);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            TafsilNumberBusiness item = items[position];

            CustomerNumbersAdapterViewHolder vh =
                viewHolder as CustomerNumbersAdapterViewHolder;

            vh.Title.Text = item.Title;
            // The row shows OriginalNumber, while dialling and SMS use CalcedNumber with a leading
            // "0".
            vh.Number.Text = item.OriginalNumber.ToString();
            // Handlers from an earlier bind are removed first, so a recycled row keeps one of each.
            vh.Edit.Click -= Edit_Click;
            vh.Edit.Click += Edit_Click;
            if (vh.CallHandler != null) vh.Call.Click -= vh.CallHandler;
            // The lambda captures this bind's item. When a row is reused from position 3 to
            // position 7, the old handler is removed, so a tap dials only item 7's number.
            vh.CallHandler = (sender, e) =>
            {
                Intent dialer = new Intent(Intent.ActionDial);
                // If CalcedNumber prints as 9121234567, the URI is "tel:09121234567". ActionDial
                // opens the dialer with the number filled in but does not place the call.
                dialer.SetData(Android.Net.Uri.Parse(
                    $"tel:0{item.CalcedNumber}"));

                context.StartActivity(dialer);
            };
            vh.Call.Click += vh.CallHandler;
            if (vh.SmsHandler != null) vh.Sms.Click -= vh.SmsHandler;
            vh.SmsHandler = (sender, e) =>
            {
                // sms
                Intent smsIntent = new Intent(Intent.ActionSendto);
                // The two interpolated pieces join into "smsto:0" followed by the number.
                // ActionSendto with an smsto URI opens a messaging app addressed to that number.
                smsIntent.SetData(Android.Net.Uri.Parse($"sms" +
                    $"to:0{item.CalcedNumber}"));

                context.StartActivity(smsIntent);
            };
            vh.Sms.Click += vh.SmsHandler;
        }

        private void Edit_Click(object sender, EventArgs e)
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {

                try
                {
                    // The sender is the edit icon. Its parent is taken as the row view, because
                    // GetChildAdapterPosition expects a direct child of the RecyclerView.
                    View v = ((View)sender).Parent as View;
                    int position = this.recyclerView.GetChildAdapterPosition(v);
                    // A negative value (NO_POSITION) appears while the row is being removed or
                    // laid out. The upper bound covers a list that shrank before the click.
                    if (position < 0) return;
                    if (position >= items.Count) return;

                    Guid editingTafsilGuid = this.items[position].TafsilGuid;
                    long editingNumber = this.items[position].OriginalNumber;
                    Fragments.TafsilNumberEditDialogFragment
                        .NewInstance(items, customerGuid, editingTafsilGuid, editingNumber)
                        .Show(context.SupportFragmentManager, "edit");
                }
                catch (Exception exp)
                {
                    // Failures are logged and not rethrown, so a bad click leaves the list on
                    // screen.
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                }
            }
        }


        /// <summary>
        /// Pairs a row view with its adapter position.
        /// </summary>
        public class CustomerNumbersAdapterClickEventArgs : EventArgs
        {
            public View View { get; set; }
            public int Position { get; set; }
        }
    }
}
