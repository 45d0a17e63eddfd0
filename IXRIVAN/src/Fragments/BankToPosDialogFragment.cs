/*
 * Shows a list of bank-to-POS entries for one bank in a dialog and lets the caller await until the
 * dialog is done with. ShowDialog stores the bank GUID and activity, shows the fragment on the UI
 * thread and waits on a per-dialog completion source. Choosing an item, pressing cancel or the
 * fragment being destroyed completes that source, after which ShowDialog dismisses the dialog. A
 * static semaphore makes concurrent ShowDialog calls wait their turn, so only one dialog runs at a
 * time. OnCreateView builds the adapter from the stored context and BankGuid, and OnStart attaches
 * it to the list.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business.Accounting;
using IXRIVAN.Adapters;
using IXRIVAN.Classes;
using IXRIVAN.Classes.PosToPc;
using IXRIVAN.Enum;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using static Android.Views.View;

namespace IXRIVAN.Fragments
{
    public class BankToPosDialogFragment : DialogFragment
    {
        private RecyclerView recyclerView;
        private Android.Widget.Button cancel;
        private BankToPosAdapter adapter;
        private AndroidX.AppCompat.App.AppCompatActivity context;
        public Guid BankGuid { get; set; }
        /// <summary>
        /// Static, so it is shared by every instance and refers to the completion source of the
        /// most recently shown dialog; the handlers complete ownShowing instead, which belongs to
        /// this instance only.
        /// </summary>
        static TaskCompletionSource<bool> showing = null;
        static SemaphoreSlim semaphore = new SemaphoreSlim(1, 1);
        private TaskCompletionSource<bool> ownShowing = null;

        public async Task ShowDialog(AndroidX.AppCompat.App.AppCompatActivity context, Guid bankGuid)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                // A second caller blocks here until the first dialog completes and the semaphore
                // is released.
                await semaphore.WaitAsync();
                showing = ownShowing = new TaskCompletionSource<bool>();
                BankGuid = bankGuid;
                this.context = context;
                context.RunOnUiThread(() =>
                {
                    Show(context.SupportFragmentManager, "ChooicePay");
                });

                // Resumes once Adapter_ItemChanged, Cancel_Click or OnDestroy sets the result.
                await showing.Task;
                semaphore.Release();

                context.RunOnUiThread(() =>
                {
                    Dismiss();
                });

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public static BankToPosDialogFragment NewInstance()
        {
            return new BankToPosDialogFragment();
        }


        private void Adapter_ItemChanged(object arg1, BankToPos arg2)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                // TrySetResult is used because several of these events can fire for one dialog,
                // for example an item choice followed by OnDestroy; only the first takes effect.
                ownShowing?.TrySetResult(true);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }



        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.bank_to_pos, container, false);
            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);
            cancel = view.FindViewById<Android.Widget.Button>(Resource.Id.cancel);
            cancel.Click += Cancel_Click;
            adapter = new BankToPosAdapter(context, recyclerView, BankGuid);
            // Removing first keeps exactly one subscription if the view is created again.
            adapter.ItemChanged -= Adapter_ItemChanged;
            adapter.ItemChanged += Adapter_ItemChanged;
            return view;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            ownShowing?.TrySetResult(true);
        }

        public override void OnStart()
        {
            base.OnStart();
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                recyclerView.SetItemAnimator(new DefaultItemAnimator());
                recyclerView.SetLayoutManager(new LinearLayoutManager(context));
                recyclerView.SetAdapter(adapter);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override void OnDestroy()
        {
            // Completing here keeps an awaiting ShowDialog from waiting forever when the dialog is
            // destroyed without a choice or cancel.
            ownShowing?.TrySetResult(true);
            adapter.ItemChanged -= Adapter_ItemChanged;
            base.OnDestroy();
        }
    }
}
