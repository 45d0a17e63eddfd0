/*
 * Hosts the calendar screen. OnCreate sets the layout, installs the toolbar as the action bar,
 * waits on the cache and then places a CalendarFragment in the container. While the activity is
 * started it stays bound to LocationService: it binds in OnStart and unbinds in OnStop. Each step
 * logs its exceptions through WebErrorLog and swallows them, so a failing step does not stop the
 * activity from opening.
 */
using System;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using IXRIVAN.DAL;
using IXRIVAN.Fragments;
using IXRIVAN.Services;
using IXRIVAN.Services.Misc;
using PacketParser.Entities;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using FragmentTransaction = AndroidX.Fragment.App.FragmentTransaction;

namespace IXRIVAN.Activities
{
    [Activity(Label = "تقویم", MainLauncher = false, Theme = "@style/AppTheme")]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "ixrivan.ixrivan.ixrivan.MainActivity")]
    public class CalendarActivity : AppCompatActivity
    {
        private Toolbar toolbar;
        private MyServiceConnection locationConnection;
        private readonly Location currentLocation;
        
        protected override void OnCreate(Bundle savedInstanceState)
        {
            using (var perfLogger = new PerfMonitor())
            {
                try
                {
                    base.OnCreate(savedInstanceState);
                    Window.AddFlags(WindowManagerFlags.TranslucentStatus);
                    SetContentView(Resource.Layout.activityCalendar);

                    // Initialize must run first, because SetSupportActionBar is what makes
                    // SupportActionBar usable in OnCreateOptionsMenu.
                    Initialize();
                    // Runs after the toolbar setup and before Populate, so the fragment is only
                    // added once this call returns.
                    DAL.Cache.AwaitForCache(this);
                    Populate();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Each start creates a fresh connection, and Bind.AutoCreate creates the service if it
            // is not already running.
            locationConnection = new MyServiceConnection();
            BindService(new Intent(this, typeof(LocationService)), locationConnection, Bind.AutoCreate);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Only unbinds when a connection exists; the field is not cleared here, but OnStart
            // replaces it on the next start.
            if (locationConnection != null)
            {
                UnbindService(locationConnection);
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            using (var perfLogger = new PerfMonitor())
            {
                try
                {
                    MenuInflater.Inflate(Resource.Menu.calendatActivity, menu);
                    SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                    // Replaces the default up arrow with the hamburger drawable.
                    SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_drawer_hamburger);

                    return base.OnCreateOptionsMenu(menu);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Returning false means the options menu is not shown.
                    return false;
                }
            }
            

        }

        private void Initialize()
        {
            using (var perfLogger = new PerfMonitor())
            {
                try
                {
                    toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
                    SetSupportActionBar(toolbar);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        private void Populate()
        {
            using (var perfLogger = new PerfMonitor())
            {
                try
                {
                    FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
                    CalendarFragment fragment = CalendarFragment.NewInstance();
                    // Replace removes whatever fragment is already in the container, so a
                    // re-created activity ends up with a single CalendarFragment.
                    transaction.Replace(Resource.Id.container, fragment);
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        
        
    }
}
