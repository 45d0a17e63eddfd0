/*
 * Shows the settings screen as six fragment pages in a ViewPager joined to a TabLayout, with each
 * tab given an inflated PersianTextView. The pager is rebuilt in OnResume, and it opens on the tab
 * index saved in the "ixrivan.ixrivan" shared preferences under "SettingTabSelected".
 * Tabs_TabSelected writes that same key whenever a tab is chosen, so the last tab the user picked
 * is the one shown next time. OnCreate only finds the views and sets up the toolbar. A
 * LocationService binding is held from OnStart to OnStop.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.OS;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using PacketParser.Entities;
using AndroidX.AppCompat.App;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using IXRIVAN.Services;
using IXRIVAN.Adapters;
using IXRIVAN.Fragments.Settings;
using IXRIVAN.ViewAux;
using IXRIVAN.Services.Misc;
using IXRIVAN.DAL;
using AndroidX.AppCompat.Widget;
using EntityCache.Business.Accounting;

namespace IXRIVAN.Activities
{
    [Activity(Label = "تنظیمات", Theme = "@style/AppTheme")]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "ixrivan.ixrivan.ixrivan.MainActivity")]
    class SettingsActivity : AppCompatActivity
    {
        ViewPager contentsPager;
        TabLayout tabs;
        Toolbar toolbar;
        MyServiceConnection locationConnection;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            using PerfMonitor perfMonitor = new PerfMonitor("OnCreate");
            try
            {
                base.OnCreate(savedInstanceState);

                SetContentView(Resource.Layout.activity_settings);
                Initialize();
                DAL.Cache.AwaitForCache(this);
                SetSupportActionBar(toolbar);
                SetupToolbar();
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Populate runs on every resume, so a new adapter and new fragment instances are created
        /// each time the screen comes back into view.
        /// </summary>
        protected override void OnResume()
        {
            using PerfMonitor perfMonitor = new PerfMonitor("OnResume");
            try
            {
                base.OnResume();
                try
                {
                    Populate();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        protected override void OnStart()
        {
            base.OnStart();

            locationConnection = new MyServiceConnection();
            Intent locationIntent = new Intent(this, typeof(LocationService));
            BindService(locationIntent, locationConnection, Bind.AutoCreate);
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
                contentsPager = FindViewById<ViewPager>(Resource.Id.contentsPager);
                tabs = FindViewById<TabLayout>(Resource.Id.tabs);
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
                // The saved index is read with a default of 0, so on first use the first tab is
                // shown.
                int selectedTabPos = GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private).GetInt("SettingTabSelected", 0);
                // The order of these AddFragment calls sets the tab positions 0 to 5. The saved
                // index refers to this order, so reordering them changes which page is restored.
                ViewPagerAdapter adapter = new ViewPagerAdapter(SupportFragmentManager);
                adapter.AddFragment(SettingsFactorFragment.NewInstance(), "فاکتور");
                adapter.AddFragment(SettingsCustomerFragment.NewInstance(), "اشخاص");
                adapter.AddFragment(SettingsProductsFragment.NewInstance(), "کالا");
                adapter.AddFragment(SettingsProductsListFragment.NewInstance(), "لیست کالا");
                adapter.AddFragment(SettingsVisitFragment.NewInstance(), "تور ویزیت");
                adapter.AddFragment(SettingsPrintFragment.NewInstance(), "چاپ");

                contentsPager.Adapter = adapter;

                tabs.SetupWithViewPager(contentsPager);
                // The saved tab is selected before the handler is attached, so restoring it does
                // not write the index back through Tabs_TabSelected.
                tabs.GetTabAt(selectedTabPos).Select();
                tabs.TabSelected += Tabs_TabSelected;

                // The tabs exist only after SetupWithViewPager, so the custom views are applied
                // after it, one per tab.
                for (int i = 0; i < tabs.TabCount; i++)
                {
                    PersianTextView tab = (PersianTextView)LayoutInflater.From(this).Inflate(Resource.Layout.persian_layout_textview_tab, null);
                    tabs.GetTabAt(i).SetCustomView(tab);
                }
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void Tabs_TabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            using PerfMonitor perfMonitor = new PerfMonitor("Tabs_TabSelected");
            try
            {
                // Apply saves the change without blocking the UI thread; the name and key must
                // match the read in Populate.
                GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private)
                    .Edit()
                    .PutInt("SettingTabSelected", e.Tab.Position)
                    .Apply();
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
                // The title is hidden; the tabs act as the screen's heading under the back arrow.
                SupportActionBar.SetDisplayShowTitleEnabled(false);
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
