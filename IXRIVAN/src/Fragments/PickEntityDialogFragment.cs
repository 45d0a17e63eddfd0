/*
 * Shows a dialog where the user picks a customer, cost account, withdrawal account or product by
 * typing into an auto-complete box, then reports the chosen entity's Guid back to the host
 * activity. NewInstance packs the pick type and document type into Arguments, and OnCreate reads
 * them back into fields. OnCreateView inflates the layout, binds the widgets and fills the
 * suggestion list synchronously. Ok_Click resolves the typed text by rebuilding the same "code
 * name" strings the suggestion list used. The host activity must implement IEntityPickable, since
 * OK, Cancel and the Back key all cast Activity to it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using EntityCache.Business;
using IXRIVAN.Enum;
using IXRIVAN.Interfaces;
using IXRIVAN.ViewAux;
using Nito.AsyncEx;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using Document =PacketParser.Entities.Document;
using PickType = TicketLib.Fragments.PickType;

namespace IXRIVAN.Fragments
{
    internal class PickEntityDialogFragment : DialogFragment, IDialogInterfaceOnKeyListener
    {

        private PersianTextView label;
        private PersianAutoCompleteTextView edit;
        private PersianTextView ok;
        private PersianTextView cancel;
        private RelativeLayout progressContainer;

        /// <summary>
        /// Read from Arguments in OnCreate. It chooses which list PopulateAsync loads and which
        /// lookup Ok_Click runs.
        /// </summary>
        PickType entityType;
        /// <summary>
        /// Passed to the product business layer as the order's FactorType, so the product list can
        /// depend on the document being edited.
        /// </summary>
        Document factorType;


        /// <summary>
        /// Runs after OnCreate, so entityType and factorType are already set when PopulateAsync
        /// branches on them.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            try
            {
                var view = inflater.Inflate(Resource.Layout.pick_entity_view, container, false);

                Initialize(view);

                // AsyncContext.Run blocks until PopulateAsync and every awaited load finish, so
                // the view is returned with its adapter and button handlers already in place.
                AsyncContext.Run(() => PopulateAsync());

                return view;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance?.StartLog(ex);
                // On failure the dialog has no content view; the exception is only logged.
                return null;
            }
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            try
            {
                base.OnViewCreated(view, savedInstanceState);

                // AdjustResize shrinks the dialog window when the soft keyboard opens, so the
                // input and its drop-down stay in view.
                Dialog.Window.SetSoftInputMode(SoftInput.AdjustResize);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance?.StartLog(ex);
            }

        }

        /// <summary>
        /// Caches the widgets that PopulateAsync and the click handlers use; it must run before
        /// PopulateAsync, which writes to all of them.
        /// </summary>
        private void Initialize(View view)
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            try
            {
                label = view.FindViewById<PersianTextView>(Resource.Id.text_view_fragment_name);
                edit = view.FindViewById<PersianAutoCompleteTextView>(Resource.Id.edit_text_fragment_name);
                ok = view.FindViewById<PersianTextView>(Resource.Id.text_view_fragment_name_ok);
                cancel = view.FindViewById<PersianTextView>(Resource.Id.text_view_fragment_name_cancel);
                progressContainer = view.FindViewById<RelativeLayout>(Resource.Id.progressContainer);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance?.StartLog(ex);
            }
        }

        /// <summary>
        /// Fills the prompt and suggestions for the current entityType, then sets up the buttons.
        /// The helpers catch and log their own errors, so the buttons are still wired even if a
        /// list fails to load.
        /// </summary>
        async Task PopulateAsync()
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            try
            {
                // Any type other than Customer, Cost or Product falls through to the withdrawal
                // list.
                if (entityType == PickType.Customer)
                    await PopulateCustomerAsync();
                else if (entityType == PickType.Cost)
                    await PopulateCostAsync();
                else if (entityType == PickType.Product)
                    await PopulateProductAsync();
                else
                    await PopulateWithdrawAsync();

                edit.SetSingleLine(true);

                ok.Text = "قبول";
                cancel.Text = "لغو";

                // Handlers are attached here and removed in OnDestroyView, so each view creation
                // adds exactly one subscription per button.
                ok.Click += Ok_Click;
                cancel.Click += Cancel_Click;

                // The progress overlay stays visible until the list is loaded, and it stays up if
                // an earlier line in this block throws.
                progressContainer.Visibility = ViewStates.Invisible;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance?.StartLog(ex);
            }
        }
        async Task PopulateCostAsync()
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            try
            {
                label.Text = "لطفا نام حساب هزینه را وارد کنید";

                // Each suggestion is "Code Name" with one space, for example code 101 and name
                // Rent become "101 Rent". Ok_Click compares against exactly this format.
                var costNames = (await TafsilBusiness.GetAllAsync(HesabType.Account)).Select(x => $"{x.Code} {x.Name}").ToList();
                ArrayAdapter<string> adapter = new ArrayAdapter<string>(Activity, Resource.Layout.support_simple_spinner_dropdown_item, costNames);
                adapter.SetDropDownViewResource(Resource.Layout.support_simple_spinner_dropdown_item);
                edit.Adapter = adapter;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance?.StartLog(ex);
            }
        }
        async Task PopulateWithdrawAsync()
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            try
            {
                label.Text = "لطفا نام حساب برداشت را وارد کنید";

                var withdrawNames = (await TafsilBusiness.GetAllAsync(HesabType.Withdraw)).Select(x => $"{x.Code} {x.Name}").ToList();
                ArrayAdapter<string> adapter = new ArrayAdapter<string>(Activity, Resource.Layout.support_simple_spinner_dropdown_item, withdrawNames);
                adapter.SetDropDownViewResource(Resource.Layout.support_simple_spinner_dropdown_item);
                edit.Adapter = adapter;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance?.StartLog(ex);
            }
        }
        async Task PopulateCustomerAsync()
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            try
            {
                label.Text = "لطفا طرف حساب را وارد کنید";

                // Same "Code FullName" format that the customer branch of Ok_Click matches
                // against.
                var customerNames = (await CusCompactBusiness.GetAllAsync()).Select(x => x.Code + " " + x.FullName).ToList();
                ArrayAdapter<string> adapter = new ArrayAdapter<string>(Activity, Resource.Layout.support_simple_spinner_dropdown_item, customerNames);
                adapter.SetDropDownViewResource(Resource.Layout.support_simple_spinner_dropdown_item);
                edit.Adapter = adapter;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance?.StartLog(ex);
            }
        }
        async Task PopulateProductAsync()
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            try
            {
                label.Text = "لطفا نام کالا را وارد کنید";

                // Products are shown as "IdProduct Name". The empty string and default arguments
                // are passed through to the business layer unchanged.
                var productlist = (await ProductCompactBusiness.GetAllAsync("", default, new OrderBusiness() { FactorType = factorType }, null, false)).Select(x => x.IdProduct + " " + x.Name).ToList();

                ArrayAdapter<string> adapter = new ArrayAdapter<string>(Activity, Resource.Layout.support_simple_spinner_dropdown_item, productlist);
                adapter.SetDropDownViewResource(Resource.Layout.support_simple_spinner_dropdown_item);
                edit.Adapter = adapter;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance?.StartLog(ex);
            }
        }

        /// <summary>
        /// Tells the host the pick was abandoned before closing the dialog.
        /// </summary>
        void Cancel_Click(object sender, EventArgs e)
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            try
            {
                ((IEntityPickable)Activity).Cancel();
                Dismiss();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance?.StartLog(ex);
            }
        }
        /// <summary>
        /// Reloads the list for the current type and finds the entry whose display string equals
        /// the typed text exactly. If nothing matches, it shows a toast and leaves the dialog open.
        /// If a match is found, it hands that entry's Guid to the host and dismisses.
        /// </summary>
        async void Ok_Click(object sender, EventArgs e)
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            try
            {
                if (entityType == PickType.Customer)
                {
                    // Only text identical to a suggestion matches. For example, "101 Rent"
                    // matches, but "101 rent" or "Rent" does not. If two entries share the same
                    // display string, FirstOrDefault returns the first.
                    var customer = (await CusCompactBusiness.GetAllAsync()).FirstOrDefault(x => x.Code + " " + x.FullName == edit.Text);
                    if (customer == null)
                    {
                        Toast.MakeText(Activity, "طرف حساب کامل نشده است", ToastLength.Long).Show();
                        return;
                    }
                    ((IEntityPickable)Activity).SetEntity(customer.Guid);
                    Dismiss();
                }
                else if (entityType == PickType.Cost)
                {
                    var account = (await TafsilBusiness.GetAllAsync(HesabType.Account)).FirstOrDefault(x => $"{x.Code} {x.Name}" == edit.Text);
                    if (account == null)
                    {
                        Toast.MakeText(Activity, "نام حساب هزینه کامل نشده است", ToastLength.Long).Show();
                        return;
                    }
                    ((IEntityPickable)Activity).SetEntity(account.Guid);
                    Dismiss();
                }
                else if (entityType == PickType.Withdraw)
                {
                    var account = (await TafsilBusiness.GetAllAsync(HesabType.Withdraw)).FirstOrDefault(x => $"{x.Code} {x.Name}" == edit.Text);
                    if (account == null)
                    {
                        Toast.MakeText(Activity, "نام حساب برداشت کامل نشده است", ToastLength.Long).Show();
                        return;
                    }
                    ((IEntityPickable)Activity).SetEntity(account.Guid);
                    Dismiss();
                }
                else if (entityType == PickType.Product)
                {
                    // This lookup calls the product list with fewer arguments than
                    // PopulateProductAsync. Whether the two lists match depends on that method's
                    // defaults.
                    var product = (await ProductCompactBusiness.GetAllAsync("", default, new OrderBusiness() { FactorType = factorType })).FirstOrDefault(x => x.IdProduct + " " + x.Name == edit.Text);
                    if (product == null)
                    {
                        Toast.MakeText(Activity, "نام محصول کامل نشده است", ToastLength.Long).Show();
                        return;
                    }

                    ((IEntityPickable)Activity).SetEntity(product.Guid);
                    Dismiss();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance?.StartLog(ex);
            }
        }

        /// <summary>
        /// Without Arguments both fields keep their default values. In that case the type is the
        /// enum's zero value and the dialog shows the withdrawal list.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            try
            {
                base.OnCreate(savedInstanceState);

                if (Arguments != null)
                {
                    // A missing "pickType" key falls back to the enum value 1.
                    entityType = (PickType)Arguments.GetInt("pickType", 1);
                    // A missing "FactorType" key yields 0 cast to Document.
                    factorType = (Document)Arguments.GetInt("FactorType");
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance?.StartLog(ex);
            }
        }
        /// <summary>
        /// Stores the enum values as ints under "pickType" and "FactorType", the keys OnCreate
        /// reads. factortype defaults to Document.Sell.
        /// </summary>
        public static PickEntityDialogFragment NewInstance(PickType type, Document factortype = Document.Sell)
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            {
                try
                {
                    var frag = new PickEntityDialogFragment
                    {
                        Arguments = new Bundle()
                    };

                    frag.Arguments.PutInt("pickType", (int)type);
                    frag.Arguments.PutInt("FactorType", (int)factortype);

                    return frag;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance?.StartLog(ex);
                    return null;
                }
            }
        }
        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            try
            {
                var dlg = base.OnCreateDialog(savedInstanceState);

                // RequestFeature must run before the dialog gets its content, and content is
                // attached after this method returns, so the title bar is removed in time.
                dlg.Window.RequestFeature(WindowFeatures.NoTitle);

                // Routes dialog key events to OnKey below so the Back key can be intercepted.
                dlg.SetOnKeyListener(this);

                return dlg;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance?.StartLog(ex);
                return null;
            }
        }
        public override void OnDestroyView()
        {
            using var PerfMon = new PacketParser.Entities.PerfMonitor();
            try
            {
                // Mirrors the subscriptions made in PopulateAsync. The empty catch covers the case
                // where the widgets were never bound.
                ok.Click -= Ok_Click;
                cancel.Click -= Cancel_Click;
            }
            catch
            { }

            base.OnDestroyView();
        }

        /// <summary>
        /// For Back, it notifies the host through Cancel and returns true to consume the event,
        /// without dismissing the dialog here. Other keys return false and get default handling.
        /// </summary>
        public bool OnKey(IDialogInterface dialog, [Android.Runtime.GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                ((IEntityPickable)Activity).Cancel();
                return true;
            }

            return false;
        }


    }
}
