/*
 * Shows a dialog with three buttons, each of which opens ReceptionActivity in payment mode
 * (isReception false) and passes paymentType 1 for persons, 2 for cost and 3 for withdraw. An
 * optional customer Guid arrives in the arguments bundle and is parsed in OnCreate. It is
 * forwarded as the CustomerGuid extra only when it is not Guid.Empty. Click handlers are attached
 * during OnCreateView and detached in OnDestroyView, and each button dismisses the dialog after
 * starting the activity.
 */
using System;
using Android.OS;
using AndroidX.Fragment.App;
using Android.Views;
using PacketParser.Entities;
using IXRIVAN.ViewAux;

namespace IXRIVAN.Fragments.PaymentAndReception
{
    class PaymentMultiChoiceDialogFragment : DialogFragment
    {
        private PersianButton persons;
        private PersianButton cost;
        private PersianButton withdraw;
        /// <summary>
        /// Guid.Empty means no customer. It stays so when the dialog is created without arguments,
        /// and TryParse also writes Guid.Empty when the stored text does not parse.
        /// </summary>
        private Guid customerGuid = Guid.Empty;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                View dialog = inflater.Inflate(Resource.Layout.PaymentMultiChoiceDialog, container, false);
                Initialize(dialog);
                Populate();
                return dialog;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        /// <summary>
        /// No arguments bundle is set, so OnCreate leaves customerGuid empty and the activity
        /// starts without a customer.
        /// </summary>
        public static PaymentMultiChoiceDialogFragment NewInstance()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                return new PaymentMultiChoiceDialogFragment();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        public static PaymentMultiChoiceDialogFragment NewInstance(Guid customerGuid)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                PaymentMultiChoiceDialogFragment frag = new PaymentMultiChoiceDialogFragment();
                Bundle bundle = new Bundle();
                // The Guid is stored as text and parsed back in OnCreate.
                bundle.PutString("CustomerGuid", customerGuid.ToString());
                frag.Arguments = bundle;
                return frag;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                base.OnCreate(savedInstanceState);
                if (Arguments != null)
                    Guid.TryParse(Arguments.GetString("CustomerGuid"), out customerGuid);
                // The null-conditional calls make this a no-op when no dialog or window exists
                // yet.
                Dialog?.Window?.RequestFeature(WindowFeatures.NoTitle);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        public override void OnDestroyView()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                base.OnDestroyView();
                // Detaches exactly the handlers Populate attached, so a recreated view does not
                // stack subscriptions.
                persons.Click -= Persons_Click;
                cost.Click -= Cost_Click;
                withdraw.Click -= Withdraw_Click;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        private void Initialize(View view)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                persons = view.FindViewById<PersianButton>(Resource.Id.personsButton);
                cost = view.FindViewById<PersianButton>(Resource.Id.costButton);
                withdraw = view.FindViewById<PersianButton>(Resource.Id.withdrawButton);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        private void Populate()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                persons.Click += Persons_Click;
                cost.Click += Cost_Click;
                withdraw.Click += Withdraw_Click;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }

        }

        /// <summary>
        /// paymentType 3 selects withdraw; Dismiss follows StartActivity so the dialog closes as
        /// the activity opens.
        /// </summary>
        private void Withdraw_Click(object sender, EventArgs e)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                Android.Content.Intent intent = new Android.Content.Intent(Activity, typeof(Activities.ReceptionActivity));
                intent.PutExtra("isReception", false);
                intent.PutExtra("paymentType", 3);
                if (customerGuid != Guid.Empty)
                    intent.PutExtra("CustomerGuid", customerGuid.ToString());
                StartActivity(intent);
                Dismiss();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Same flow as Withdraw_Click, with paymentType 2 for cost.
        /// </summary>
        private void Cost_Click(object sender, EventArgs e)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                Android.Content.Intent intent = new Android.Content.Intent(Activity, typeof(Activities.ReceptionActivity));
                intent.PutExtra("isReception", false);
                intent.PutExtra("paymentType", 2);
                if (customerGuid != Guid.Empty)
                    intent.PutExtra("CustomerGuid", customerGuid.ToString());
                StartActivity(intent);
                Dismiss();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Same flow as Withdraw_Click, with paymentType 1 for persons.
        /// </summary>
        private void Persons_Click(object sender, EventArgs e)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                Android.Content.Intent intent = new Android.Content.Intent(Activity, typeof(Activities.ReceptionActivity));
                intent.PutExtra("isReception", false);
                intent.PutExtra("paymentType", 1);
                if (customerGuid != Guid.Empty)
                    intent.PutExtra("CustomerGuid", customerGuid.ToString());
                StartActivity(intent);
                Dismiss();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
