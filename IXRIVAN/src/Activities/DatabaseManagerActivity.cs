/*
 * Shows the launch screen for choosing or adding a saved database login, then moves on to the
 * splash screen once a remembered login is confirmed. OnCreate wires up the views and calls
 * Populate, which builds a two-page pager and then waits on isPermissionsOk before acting on the
 * remembered logins. CheckPermissions and OnRequestPermissionsResult work in a loop that completes
 * that task once all three permission checks pass, or close the activity on a denial. While the
 * activity is started it is subscribed to LoginRememberModel, so login changes reach ValueUpdated,
 * which either logs in or shows the add page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using IXRIVAN.Adapters;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Classes.ViewModels;
using IXRIVAN.DAL;
using IXRIVAN.Fragments;
using IXRIVAN.Fragments.DatabaseMagement;
using IXRIVAN.Interfaces;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using static IXRIVAN.Classes.Misc.PermissionsHelper;

namespace IXRIVAN.Activities
{
    [Android.App.Activity(Label = "حساب یار", MainLauncher = true, Theme = "@style/AppTheme", Icon = "@mipmap/ic_launcher", WindowSoftInputMode = Android.Views.SoftInput.AdjustResize)]
    public class DatabaseManagerActivity : AppCompatActivity, IXRIVAN.Interfaces.IObserver<LoginRemember>
    {
        private TabLayout tabLayout;
        private ViewPager viewPager;
        private PersianTextView appVersion;
        /// <summary>
        /// Gate shared by Populate and Login. Only CheckPermissions completes it, always with true.
        /// TrySetResult ignores later attempts, so repeated permission rounds cannot throw here.
        /// </summary>
        TaskCompletionSource<bool> isPermissionsOk = new TaskCompletionSource<bool>();

        private DatabaseManagerPagerAdapter pagerAdapter;

        protected override async void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            // Every lifecycle step runs inside a PerfMonitor scope with its own try/catch that
            // logs to WebErrorLog. Because this method is async void, an exception that escaped
            // would not be observed by any caller.
            using (new PerfMonitor("OnCreate", "D:\\Projects\\hesabyar\\Hesabyar\\Activities\\DatabaseManagerActivity.cs"))
            {
                try
                {
                    base.OnCreate(savedInstanceState);

                    Window.AddFlags(Android.Views.WindowManagerFlags.TranslucentStatus);
                    Window.AddFlags(Android.Views.WindowManagerFlags.TranslucentNavigation);

                    SetContentView(Resource.Layout.DatabaseManagerActivity);

                    tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);
                    viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);
                    appVersion = FindViewById<PersianTextView>(Resource.Id.appVersion);

                // The location service is stopped and the "ServiceIsStoped" preference is reset to
                // false before anything else loads. Commit writes synchronously, so the flag is
                // stored before Populate starts.
                DAL.Cache.StopLocationService(this);

                this.GetSharedPreferences("ixrivan.ixrivan", Android.Content.FileCreationMode.Private)
                    .Edit().PutBoolean("ServiceIsStoped", false).Commit();
                await Populate();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        protected override void OnStart()
        {
            using (new PerfMonitor("OnStart", "D:\\Projects\\hesabyar\\Hesabyar\\Activities\\DatabaseManagerActivity.cs"))
            {
                try
                {
                    base.OnStart();

                    // The subscription only lasts from OnStart to OnStop, so ValueUpdated is
                    // called only while the activity is started.
                    LoginRememberModel.Instance.Subscribe(this);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        protected override void OnStop()
        {
            using (new PerfMonitor("OnStop", "D:\\Projects\\hesabyar\\Hesabyar\\Activities\\DatabaseManagerActivity.cs"))
            {
                try
                {
                    base.OnStop();
                    LoginRememberModel.Instance.UnSubscribe(this);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        private async Task Populate()
        {
            using (new PerfMonitor("Populate", "D:\\Projects\\hesabyar\\Hesabyar\\Activities\\DatabaseManagerActivity.cs"))
            {
                try
                {
                    // The cache is disposed before the pager is built, so this screen never works
                    // on data cached by an earlier session.
                    DAL.Cache.Dispose();

                    appVersion.Text = IXRIVAN.Info.Application.VersionName;

                    // The add-database fragment is kept in a local variable so a single unchecked
                    // login can be handed to it below. Page order matters: index 0 holds saved
                    // databases and index 1 holds this fragment, which is why the code jumps to
                    // index 1.
                    var frag = AddNewDatabaseFragment.NewInstance();
                    pagerAdapter = new DatabaseManagerPagerAdapter(SupportFragmentManager, this);
                    pagerAdapter.AddFragment(SavedDatabaseFragment.NewInstance());
                    pagerAdapter.AddFragment(frag);

                    viewPager.Adapter = pagerAdapter;

                    tabLayout.SetupWithViewPager(viewPager);

                    CheckPermissions();

                    // Nothing below runs until every permission has been granted. If one is
                    // denied, this await never completes and the activity is closed instead.
                    await isPermissionsOk.Task;

                    var logins = LoginRememberModel.Instance.Logins;

                    // Branches on the remembered logins. With none, the add page is shown. With
                    // exactly one checked login, it logs in automatically unless the intent
                    // carries StayInActivity=true. With exactly one unchecked login, the add page
                    // opens prefilled with it. Two or more logins, or a StayInActivity request,
                    // leave the saved-databases page in view.
                    if (logins == null || !logins.Any())
                    {
                        viewPager.SetCurrentItem(1, true);
                    }
                    else
                    {
                        if (!Intent.GetBooleanExtra("StayInActivity", false) && logins?.Count == 1 && logins.First().IsChecked)
                        {
                            await Login();
                        }
                        else if (logins?.Count == 1 && !logins.First().IsChecked)
                        {
                            viewPager.SetCurrentItem(1, true);
                            frag.SetLoginRemember(logins.First());
                        }
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            // Only the first grant result is inspected, since each request made from
            // CheckPermissions covers one permission.
            if (grantResults != null && grantResults.Length > 0 && grantResults[0] != Android.Content.PM.Permission.Granted)
            {
                // The variable is declared before the builder chain so the button lambda can
                // capture it. It is assigned by the time the button can be pressed.
                AlertDialog dialog = null;

                dialog = new AlertDialog.Builder(this, Resource.Style.AlertDialogStyle).
                    SetTitle("پیغام سیستم").
                    SetMessage("بدون تایید مجوز ها برنامه امکان ادامه کار را ندارد.").
                    SetPositiveButton("تایید", (o, args) =>
                    {
                        dialog.Dismiss();
                        // The dialog cannot be cancelled, so the only way out is this button,
                        // which closes the activity.
                        this.Finish();
                    }).SetCancelable(false).Create();

                dialog.Show();
                return;
            }

            // Checks again after every granted result, so the next missing permission gets requested. It
            // also completes isPermissionsOk once the last one is granted.
            CheckPermissions();
        }

        private bool CheckPermissions()
        {
            try
            {
                // The && chain stops at the first check that returns false, so the three checks
                // run in order under request codes 1001, 1002 and 1003. The task completes only
                // when all three pass in a single call.
                if (CheckExternalStoragePermission(this, 1001) && CheckReadPhoneStatePermission(this, 1002) &&
                                CheckWifiStatePermission(this, 1003))
                {
                    isPermissionsOk.TrySetResult(true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return false;
        }

        public async Task Login()
        {
            using (new PerfMonitor("Login", "D:\\Projects\\hesabyar\\Hesabyar\\Activities\\DatabaseManagerActivity.cs"))
            {
                try
                {
                    // Waits for the same permission gate, so a call from ValueUpdated cannot start
                    // the splash screen before permissions are settled.
                    await isPermissionsOk.Task;

                    var intent = new Android.Content.Intent(this, typeof(SplashActivity));
                    StartActivity(intent);
                    // Finishing here removes this activity from the back stack, so pressing back
                    // on the splash screen does not return to it.
                    this.Finish();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

    /// <summary>
    /// Called through the LoginRememberModel subscription. A checked login goes straight to Login,
    /// and an unchecked one switches to the add page at index 1.
    /// </summary>
    public async Task ValueUpdated(LoginRemember item)
    {
        using (new PerfMonitor("ValueUpdated", "D:\\Projects\\hesabyar\\Hesabyar\\Activities\\DatabaseManagerActivity.cs"))
        {
            try
            {
                if (item.IsChecked)
                {
                    await Login();
                }
                else
                {
                    viewPager.SetCurrentItem(1, true);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            }
        }

        public async Task ValueUpdated(System.Collections.Generic.IEnumerable<LoginRemember> items)
        {

        }
    }
}
