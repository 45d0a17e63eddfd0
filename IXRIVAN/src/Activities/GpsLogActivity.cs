/*
 * Shows the log entries kept by Logger in a RecyclerView and lets the user delete all of them.
 * OnCreate sets up the toolbar and list, starts the asynchronous load in FillData, and subscribes
 * to Logger's static DataReceivedEvent; OnDestroy removes that subscription. OnStart binds to
 * LocationService through one connection object created in OnCreate, and OnStop unbinds it.
 * OnCreate, OnStart, FillData and both event handlers run inside a PerfMonitor scope and a try
 * block that passes any exception to WebErrorLog instead of letting it propagate.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Views;

using AndroidX.RecyclerView.Widget;
using AndroidX.AppCompat.App;

using IXRIVAN.DAL;
using IXRIVAN.ViewAux;
using IXRIVAN.Classes.Misc;

namespace IXRIVAN.Activities {

    [Activity(Label = "لاگ" , Theme = "@style/AppTheme")]
    public class GpsLogActivity : AppCompatActivity {
        /// <summary>
        /// Holds the entries loaded by FillData or passed in by DataReceivedEvent; Delete_Click
        /// empties it.
        /// </summary>
        List<Logger> _gpsLogs = new List<Logger>();
        RecyclerView _recyclerView;
        PersianTextView delete;
        Adapters.GpsLogAdapter _gpsLogAdapter;
        /// <summary>
        /// Created once in OnCreate and reused by every bind in OnStart and unbind in OnStop.
        /// </summary>
        Android.Content.IServiceConnection locationConnection;

        protected override void OnCreate(Bundle savedInstanceState) {
            using (PacketParser.Entities.PerfMonitor Monitor = new PacketParser.Entities.PerfMonitor("OnCreate")) {

            try {
            base.OnCreate(savedInstanceState);
            
            SetContentView(Resource.Layout.activity_gpslog);
            AndroidX.AppCompat.Widget.Toolbar toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            
            toolbar.SetNavigationIcon(17301507);
                        
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            DAL.Cache.AwaitForCache(this);

            _recyclerView = FindViewById<RecyclerView>(Resource.Id.log_rview);
            delete = FindViewById<PersianTextView>(Resource.Id.deletelog);

                _recyclerView.SetItemAnimator(new DefaultItemAnimator());
                _recyclerView.SetLayoutManager(new LinearLayoutManager(this));

                FillData();

                // OnStart binds with this object, so it must exist before the first OnStart. If
                // OnCreate throws before this point, BindService gets null and its exception is
                // logged.
                if (locationConnection == null) {
                    locationConnection = new Services.Misc.MyServiceConnection();
                }

                // Subscribed once here and removed in OnDestroy, so the static event does not keep
                // this activity reachable after it finishes.
                Logger.DataReceivedEvent += GpsLog_DataReceivedEvent;
                delete.Click += Delete_Click;

            } catch (Exception ex) { PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex); }

        } }

        /// <summary>
        /// async void, so a failure in DeleteAll can only surface through the catch below.
        /// </summary>
        private async void Delete_Click(object sender, EventArgs e) {
            using (PacketParser.Entities.PerfMonitor Monitor = new PacketParser.Entities.PerfMonitor("Delete_Click")) {

            try {


                // The stored entries are removed too, so they do not come back on the next FillData.
                await Logger.DeleteAll();
                // Clearing the in-memory list and notifying the adapter empties the view without
                // another read from storage.
                _gpsLogs.Clear();
                _gpsLogAdapter.NotifyDataSetChanged();

            } catch (Exception ex) { PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex); }

        } }

        private async void FillData() {
            using (PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor("FillData")) {

            try {


                // The adapter is built only after this await, so a Delete_Click arriving first
                // finds _gpsLogAdapter still null; the exception is logged.
                _gpsLogs = await Logger.GetAll ();
                // The adapter is given the list instance just loaded into _gpsLogs.
                _gpsLogAdapter = new Adapters.GpsLogAdapter(this, _recyclerView, _gpsLogs);

                RunOnUiThread(delegate () {
                _recyclerView.SetAdapter(_gpsLogAdapter);
                });


            } catch (Exception ex) { PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex); }

        } }

        /// <summary>
        /// Raised from Logger's static event, possibly off the UI thread, so the adapter is
        /// notified through RunOnUiThread. The null-conditional covers an event that arrives before
        /// FillData has built the adapter.
        /// </summary>
        void GpsLog_DataReceivedEvent(List<Logger> gpsLogs) {
            using (PacketParser.Entities.PerfMonitor Monitor = new PacketParser.Entities.PerfMonitor("GpsLog_DataReceivedEvent")) {

            try {

            _gpsLogs = gpsLogs;
            
            RunOnUiThread(delegate () {
            _gpsLogAdapter?.NotifyDataSetChanged();
            });
            
            } catch (Exception ex) { PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex); }

        } }

    public override bool OnOptionsItemSelected(IMenuItem item) {
            switch (item.ItemId) {
                    
            case Android.Resource.Id.Home:
                Finish();
                break;
            }

            // True is returned for every item, so the base handler never sees menu selections.
            return true;
        }

        protected override void OnStart() {
            using (PacketParser.Entities.PerfMonitor Monitor = new PacketParser.Entities.PerfMonitor("OnStart")) {

            try {
            base.OnStart();
            Android.Content.Intent intent = new Android.Content.Intent(this, typeof(IXRIVAN.Services.LocationService));

            // AutoCreate creates the service if it is not running. Each OnStart binds again, which
            // is balanced by the unbind in OnStop.
            BindService(intent, locationConnection, Android.Content.Bind.AutoCreate);

            } catch (Exception ex) { PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex); }

        } }

        protected override void OnStop() {
        base.OnStop();
            // Skips the unbind when OnCreate failed before the connection was created.
            if (locationConnection != null) {
                UnbindService(locationConnection);
            }
        }

        protected override void OnDestroy() {
            // Removed before base.OnDestroy so no later event can reach this finished activity.
            Logger.DataReceivedEvent -= GpsLog_DataReceivedEvent;
            base.OnDestroy();
        }
    }
}
