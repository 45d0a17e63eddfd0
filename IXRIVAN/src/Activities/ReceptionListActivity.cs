/*
 * Lists either receipts or payments, as chosen by the "isReception" intent extra, in a
 * RecyclerView that also has an empty-state label. OnCreate only finds the views and sets the
 * layout manager; the data is loaded in OnStart, so the list is fetched again each time the
 * activity becomes visible. Both kinds are sorted by status and then newest first. Receipts also
 * get an ItemTouchHelper whose per-row swipe flags come from each item's IsTemp. A LocationService
 * binding is held from OnStart to OnStop.
 */
using Android.App;
using Android.Content;
using AndroidX.Fragment.App;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Android.Graphics;
using System;
using System.Linq;
using PacketParser.Entities;
using AndroidX.AppCompat.App;
using IXRIVAN.Services;
using IXRIVAN.ViewAux;
using IXRIVAN.Services.Misc;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using AndroidX.AppCompat.Widget;
using IXRIVAN.Adapters;
using IXRIVAN.DAL;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace IXRIVAN.Activities
{
    [Activity(Label = "گزارش اسناد دریافت", MainLauncher = false, Theme = "@style/AppTheme")]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "ixrivan.ixrivan.ixrivan.MainActivity")]
    public class ReceptionListActivity : AppCompatActivity
    {
        RecyclerView receptionRecycler;
        /// <summary>
        /// Read once in Initialize and fixed for the activity's life; it selects the data source,
        /// the adapter, the title and whether swiping is set up.
        /// </summary>
        bool isReception;
        PersianTextView noReception;
        Toolbar toolbar;
        MyServiceConnection locationConnection;
        /// <summary>
        /// Kept so that each reload can detach the previous helper before attaching a new one.
        /// </summary>
        ItemTouchHelper itemTouchHelper;
        /// <summary>
        /// Populate only sets the animator and layout manager; the adapter is set later in
        /// ListReceptionAsync, which runs from OnStart.
        /// </summary>
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            using PerfMonitor perfMonitor = new PerfMonitor("OnCreate");
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.activity_reception_list);
                Initialize();
                SetSupportActionBar(toolbar);
                Populate();
                DAL.Cache.AwaitForCache(this);
                SetupToolbar();
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// The method is async void, so errors from the load are handled only inside
        /// ListReceptionAsync.
        /// </summary>
        protected override async void OnStart()
        {
            base.OnStart();

            locationConnection = new MyServiceConnection();
            Intent locationIntent = new Intent(this, typeof(LocationService));
            BindService(locationIntent, locationConnection, Bind.AutoCreate);
            // Because the load runs on every start, coming back to this screen shows fresh data
            // from GetAllAsync.
            await ListReceptionAsync();
        }

        protected override void OnStop()
        {
            base.OnStop();

            if (locationConnection != null)
                UnbindService(locationConnection);
        }

        private void Initialize()
        {
            using PerfMonitor perfMonitor = new PerfMonitor("Initialize");
            try
            {
                receptionRecycler = FindViewById<RecyclerView>(Resource.Id.receptionRecycler);
                noReception = FindViewById<PersianTextView>(Resource.Id.noReception);
                // When the extra is absent, the screen shows receipts.
                isReception = Intent.GetBooleanExtra("isReception", true);
                toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void Populate()
        {
            using PerfMonitor perfMonitor = new PerfMonitor("Populate");
            try
            {
                receptionRecycler.SetItemAnimator(new DefaultItemAnimator());
                receptionRecycler.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void SetupToolbar()
        {
            using PerfMonitor perfMonitor = new PerfMonitor("SetupToolbar");
            try
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_back_left);
                SupportActionBar.Title = isReception ? "دریافت ها" : "پرداخت ها";
                SupportActionBar.SetDisplayShowTitleEnabled(true);
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private async System.Threading.Tasks.Task ListReceptionAsync()
        {
            using PerfMonitor monitor = new PerfMonitor("ListReceptionAsync");
            try
            {
                if (isReception)
                {
                    List<ReceptionReportBusiness> receptions = await ReceptionBusiness.GetAllAsync();

                    // A null result is treated as an empty list, so the empty-state branch and the
                    // adapter never receive null.
                    if (receptions == null)
                        receptions = new List<ReceptionReportBusiness>();

                    // Items are ordered by ascending StatusForOrdering, and within the same status
                    // the newest date comes first. For example, two items with equal status dated
                    // the 5th and the 9th are shown as the 9th, then the 5th.
                    receptions = receptions
                        .OrderBy(x => x.StatusForOrdering)
                        .ThenByDescending(x => x.Date)
                        .ToList();

                    if (receptions.Count <= 0)
                    {
                        noReception.Visibility = ViewStates.Visible;
                        noReception.Text = "دریافتی ثبت نشده است";
                        receptionRecycler.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        noReception.Visibility = ViewStates.Gone;
                        noReception.Text = "پرداختی ثبت نشده است";
                        receptionRecycler.Visibility = ViewStates.Visible;
                    }

                    receptionRecycler.SetAdapter(new ReceptionListAdapter(this, receptions, "", receptionRecycler));

                    // Builds one flag per row, in the same order as the list given to the adapter,
                    // so flag i matches position i. For example, items that are temp, final and
                    // temp give true, false, true.
                    List<bool> isSwipable = new List<bool>();
                    foreach (ReceptionReportBusiness item in receptions)
                        if (item.IsTemp)
                            isSwipable.Add(true);
                        else
                            isSwipable.Add(false);
                    // A new helper replaces the previous one on each load, that is, on every OnStart.
                    itemTouchHelper?.AttachToRecyclerView(null);
                    // The callback gets the adapter that was just set, together with the flags,
                    // which are only valid for this list's order.
                    itemTouchHelper = new ItemTouchHelper(new SimpleItemTouchHelperCallback(receptionRecycler.GetAdapter(), isSwipable));
                    itemTouchHelper.AttachToRecyclerView(receptionRecycler);
                }
                else
                {
                    List<PardakhtReportBusiness> receptions = await PardakhtBusiness.GetAllAsync();
                    if (receptions == null)
                        receptions = new List<PardakhtReportBusiness>();

                    receptions = receptions
                        .OrderBy(x => x.StatusForOrdering)
                        .ThenByDescending(x => x.Date)
                        .ToList();

                    // Payments use the same empty-state switch but get no swipe helper.
                    if (receptions != null && receptions.Count <= 0)
                    {
                        noReception.Visibility = ViewStates.Visible;
                        receptionRecycler.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        noReception.Visibility = ViewStates.Gone;
                        receptionRecycler.Visibility = ViewStates.Visible;
                    }

                    receptionRecycler.SetAdapter(new PaymentListAdapter(this, receptions, "", receptionRecycler));
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // The error is logged and then shown as a toast with the exception message; the
                // list is left as it was before.
                Toast.MakeText(this, "خطا در بارگذاری اطلاعات لیست اسناد دریافت : " + ex.Message, ToastLength.Long).Show();
            }
        }
    }
}
