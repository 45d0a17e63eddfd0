/*
 * Runs the app's main screen: it sets up error-log context, the toolbar, a three-tab pager and a
 * slide-down guillotine menu of navigation buttons, then waits for the entity cache, asks for
 * runtime permissions and starts the location service. OnCreate calls Initialize before Populate
 * because Populate wires handlers onto the views Initialize looks up. OnStart binds
 * LocationService and OnStop unbinds it, using the connection object made in OnCreate. One
 * cancellation token source is shared by the resume, pause, destroy, exit and database handlers to
 * start and stop the welcome-label task. The selected tab is kept per user in shared preferences,
 * so the pager reopens on the last tab.
 */
using EntityCache;
using EntityCache.Business;
using IXRIVAN.Adapters;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Classes.ViewModels;
using IXRIVAN.DAL;
using IXRIVAN.Fragments.Main;
using IXRIVAN.Info;
using Nito.AsyncEx;
using IXRIVAN.Services;
using IXRIVAN.Services.Misc;
using IXRIVAN.ViewAux.Guillotine.Animation;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.Gms.Location;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.DrawerLayout.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using PacketParser.Entities;
using PerformanceEntities;
using TicketLib.Activities;
using System.Net.Http;
using Application = IXRIVAN.Info.Application;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using System.IO;
using Environment = Android.OS.Environment;
using Uri = Android.Net.Uri;
using PacketParser;
using System.Net.Sockets;
using ClientHub;
using Android.Text;
using PacketParser.Assistance;
using Java.Interop;
using TicketLib;
using Android.Runtime;

namespace IXRIVAN.Activities
{
   [Android.App.Activity(MainLauncher = false, Theme = "@style/AppTheme", Label = "صفحه اصلی",Name = "ixrivan.ixrivan.ixrivan.MainActivity")]
   partial class MainActivity : AppCompatActivity, ActivityCompat.IOnRequestPermissionsResultCallback
      {
      #region [ Attributes  ]

      DrawerLayout drawer = null;
      AndroidX.AppCompat.Widget.Toolbar toolbar = null;
      TabLayout tabs = null;
      ViewPager tabsContent = null;
      TextView status = null;
      ImageView refreshIcon = null;
      ImageView leftDrawerIcon = null;
      /// <summary>
      /// Request code passed to ActivityCompat.RequestPermissions for every permission asked
      /// through RequsetPermission.
      /// </summary>
      const int AGGREGATE = 10;
      static int LastMSGSt = 0;
      FusedLocationProviderClient fusedLocation = null;
      /// <summary>
      /// Kept so a later RequestLocationUpdates call can remove the callback it registered before.
      /// </summary>
      FusedLocationCallback locationCallback = null;
      /// <summary>
      /// False until the first RequestLocationUpdates call; after that each call first removes the
      /// previous callback from the client.
      /// </summary>
      bool locationRequested = false;
      /// <summary>
      /// Cancelled in OnPause, OnDestroy and the exit and database handlers, and replaced with a
      /// fresh source in OnResume, so only the latest welcome-label task keeps running.
      /// </summary>
      private CancellationTokenSource _showWelcomLableToken = new CancellationTokenSource ( );
      private TextView exit = null;
      private TextView calendar = null;
      private TextView settings = null;
      private TextView upgrade = null;
      private TextView hardReset = null;
      private TextView ticket = null;
      private TextView version = null;
      private TextView manageDatabase = null;
      ConstraintLayout constraintLayout = null;
      View guillotineMenu = null;
      GuillotineAnimation guillotineAnim = null;
      IServiceConnection locationConnection = null;
      /// <summary>
      /// Time of the last Back press that showed the exit toast. It is set at construction, so a
      /// Back press within three seconds of the activity being created finishes it at once.
      /// </summary>
      DateTime back = DateTime.Now;
      /// <summary>
      /// Created only on API 24 and later; on older devices it stays null, which is why OnDestroy
      /// disposes it with ?.
      /// </summary>
      ConnectionStateMonitor state = null;

      #endregion


      /// <summary>
      /// Runs as async void, so any exception after an await is caught by the catch below and
      /// logged, not passed back to Android. Work before the first await finishes before OnStart
      /// runs.
      /// </summary>
      protected override async void OnCreate ( Bundle savedInstanceState )
         {
         PerfMonitor monitor = new PerfMonitor ( "OnCreate" );
         try
            {
            base.OnCreate ( savedInstanceState );
            SetContentView ( Resource.Layout.ActivityMain );
            toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar> ( Resource.Id.toolbar );
            // The refresh icon sits inside the toolbar layout and is looked up from the toolbar
            // view, not from the activity.
            refreshIcon = toolbar.FindViewById<ImageView> ( Resource.Id.refreshIcon );
            if ( toolbar != null )
               {
               SetSupportActionBar ( toolbar );
               }
            SetupToolbar ( );
            // Error-handler setup is wrapped in its own empty catch, so a logging setup failure
            // does not stop the screen from being built.
            try
            {
            ErrorHandler.LKSerial = UserInfo.Ime;
            ErrorHandler.AddHandler ( new PacketParser.Assistance.Logger ( ) , false , false , false , Info.Application.VersionName , ENSource.NPAC , UserInfo.Username , 0 , "accountingerrorlog" , "accountingerrorlog" , 0 , 0 );
            // Records device manufacturer, model and API level as context attached to logged
            // errors.
            ErrorHandler.Path = $"Manufacturer:{Android.OS.Build.Manufacturer}|Model:{Android.OS.Build.Model}|ApiLevel:{(short)Build.VERSION.SdkInt}|android:{Build.VERSION.SdkInt}";
            }
            catch
            {
            }

            // Must come before Populate: Populate attaches handlers to the views found here and
            // adds the inflated menu to the layout.
            Initialize ( );
            
            DAL.Cache.AwaitForCache ( this );
            if ( locationConnection == null )
               {
               // Created before the first await, so the connection already exists when OnStart
               // binds LocationService.
               locationConnection = new MyServiceConnection ( );
               }
            await Populate ( );
            // Can poll the cache for up to about 100 seconds before the location service is
            // started.
            await RequestAggregatedPermissions ( );
            await DAL.Cache.StartLocationService ( this);
            if ( Build.VERSION.SdkInt >= BuildVersionCodes.N )
               {
               state = new ConnectionStateMonitor ( this );
               }

            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      /// <summary>
      /// Detaches the click handlers that Populate attached to the menu views. Any exception stops
      /// the remaining steps and is logged.
      /// </summary>
      protected override void OnDestroy ( )
         {
         PerfMonitor monitor = new PerfMonitor ( "OnDestroy" );
         try
            {
            base.OnDestroy ( );
            _showWelcomLableToken?.Cancel ();
            settings.Click -= Settings_Click;
            calendar.Click -= Calendar_Click;
            exit.Click -= Exit_Click;
            upgrade.Click -= Upgrade_Click;
            hardReset.Click -= HardReset_Click;
            ticket.Click -= Ticket_Click;
            manageDatabase.Click -= manageDatabase_Click;
            constraintLayout.Click -= ConstraintLayout_Click;
            state?.Dispose ();
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      private void Ticket_Click ( object sender , EventArgs e )
         {
         PerfMonitor monitor = new PerfMonitor ( "Ticket_Click" );
         try
            {
            StartActivity ( new Intent ( this , typeof ( TicketListActivity ) ) );
            // The menu is closed after the new activity has been started, so it is shut when the
            // user comes back.
            guillotineAnim.Close ();
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      void ConstraintLayout_Click ( object sender , EventArgs e )
         {
         guillotineAnim.Close ();
         }

      void HardReset_Click ( object sender , EventArgs e )
         {
         AlertDialog dialog = null;
         // The dialog variable is declared first so both button lambdas can capture it and dismiss
         // it.
         dialog = new AlertDialog.Builder ( this , Resource.Style.AppThemeDialog ).SetTitle ( "هشدار" )
           .SetMessage ( $@"آیا از حذف همه اطلاعات نرم افزار مطمئن اید؟" )
           .SetNegativeButton ( @"خیر" , ( o , args ) => { dialog.Dismiss (); } )
           .SetPositiveButton ( @"بله" , async ( o , args ) =>
            {
             dialog.Dismiss ();
             guillotineAnim.Close ();
             await DAL.Cache.ResetAsync ( this );
            } )
           .SetCancelable ( false ).Create ();
         dialog.Show ();
         }

      #region [life cycle]
      protected override void OnStart ( ) // runs after onCrreate method
         {
         PerfMonitor monitor = new PerfMonitor ( "OnStart" );
         try
            {
            base.OnStart ( );            
               // Bind.AutoCreate creates LocationService if it is not running; this bind is paired
               // with UnbindService in OnStop.
               BindService ( new Intent ( this , typeof ( LocationService ) ) , locationConnection , Bind.AutoCreate );
            // Safe to call on every start: SetupUpdateFragment returns early when the tagged
            // fragment already exists.
            SetupUpdateFragment ();
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      protected override void OnStop () // runs before onDestroy
         {
         base.OnStop ( );
         
            // The connection is made in OnCreate, so this check matters only if OnCreate failed
            // before reaching it.
            if ( locationConnection != null )
               {
               UnbindService ( locationConnection );
               }
         }

      protected override void OnResume ( )// runs after oncrate method
         {
         base.OnResume ();
         PerfMonitor monitor = new PerfMonitor ( "OnResume" );
         try
            {
            // An intent extra asks for permissions to be requested again on resume; the request
            // runs on a pool thread, and its dialogs reach the UI thread through RunOnUiThread.
            if (Intent.GetBooleanExtra("LocationRequst",false))
            {
               DAL.Cache.AwaitForCache(this);
               Task.Run (()=> RequestAggregatedPermissions ());
            }
            

            // Cancels any welcome-label task still running from an earlier resume before a new one
            // starts.
            _showWelcomLableToken?.Cancel ();

            _showWelcomLableToken = new CancellationTokenSource ( );

            // The lambda reads the field when the task starts, not when this line runs.
            Task.Run ( ( ) => ShowWelcomeLableAsync ( _showWelcomLableToken.Token ) );
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      public override bool OnCreateOptionsMenu ( IMenu menu )
         {
         PerfMonitor monitor = new PerfMonitor ( "OnCreateOptionsMenu" );
         try
            {
            // Looks up the status view again from the toolbar; returning false from the catch
            // tells Android not to show the options menu.
            status = toolbar.FindViewById<TextView> ( Resource.Id.status );
            status.SetTextColor ( Color.White );
            return base.OnCreateOptionsMenu ( menu );
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            return false;
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      protected override void OnPause ()
         {
         PerfMonitor monitor = new PerfMonitor ( "OnPause" );
         try
            {
            
            // Stops the welcome-label task while the activity is not in the foreground; OnResume
            // starts a new one.
            _showWelcomLableToken?.Cancel ( );
            base.OnPause ( );
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }
      #endregion

      #region [ Initilize Views and controls ] .............. Initialize
      void Initialize ( )
         {
         PerfMonitor monitor = new PerfMonitor ( "Initialize" );
         // Progress marker: it is set before each lookup and sent with any logged exception, to
         // show how far setup got.
         int line = 0;
         try
            {
            line = 1;
            drawer = FindViewById<DrawerLayout> ( Resource.Id.drawer_layout );
            line = 2;
            tabs = FindViewById<TabLayout> ( Resource.Id.searchTabs );
            line = 3;
            tabsContent = FindViewById<ViewPager> ( Resource.Id.tabContent );
            line = 4;
            leftDrawerIcon = FindViewById<ImageView> ( Resource.Id.leftDrawerIcon );
            line = 5;
            // Inflated with no parent; Populate adds it to the FrameMenu container later.
            guillotineMenu = LayoutInflater.From ( this ).Inflate ( Resource.Layout.LayoutGuillotineDesign , null );
            line = 6;
            exit = guillotineMenu.FindViewById<TextView> ( Resource.Id.btnExit );
            line = 7;
            calendar = guillotineMenu.FindViewById<TextView> ( Resource.Id.btnCalendar );
            line = 8;
            upgrade = guillotineMenu.FindViewById<TextView> ( Resource.Id.btnUpdateApk );
            line = 9;
            settings = guillotineMenu.FindViewById<TextView> ( Resource.Id.btnSettings );
            line = 10;
            hardReset = guillotineMenu.FindViewById<TextView> ( Resource.Id.btnHardReset );
            line = 11;
            ticket = guillotineMenu.FindViewById<TextView> ( Resource.Id.btnTicket );
            manageDatabase = guillotineMenu.FindViewById<TextView> ( Resource.Id.manageDatabaseTxt );
            line = 12;
            constraintLayout = guillotineMenu.FindViewById<ConstraintLayout> ( Resource.Id.guillotine_menu );
            line = 13;
            version = guillotineMenu.FindViewById<TextView> ( Resource.Id.version );
            // Shows the app version name in the menu.
            version.Text = $"نسخه:{Info.Application.VersionName}";
            status = toolbar.FindViewById<TextView> ( Resource.Id.status );
            // The new-version check is skipped for one specific username; a null username is
            // treated as empty, so the check still runs.
            if ( ( UserInfo.Username?.ToLower ( ) ?? "" )  !=  "jallera" )
               {
               line = 14;
               Info.Application.CheckForNewVersion ( this );
               }
            line = 15;
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex , line.ToString ( ) );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }
      #endregion

      #region [ Init Fragments and change listeners]  ............. Populate
      async Task Populate ( )
         {
         PerfMonitor monitor = new PerfMonitor ( "Populate" );
         try
            {
            // Preferences file is named after the current user, so each user keeps their own last
            // tab; default 0 is the first tab.
            int tabSelected = GetSharedPreferences($"ixrivan.ixrivan.{UserInfo.Username}", FileCreationMode.Private).GetInt("MainTabSelected", 0);

            // Tab order is fixed by the order of AddFragment calls: treasury at 0, order taking at
            // 1, basic info at 2. The stored index refers to this order.
            ViewPagerAdapter adapter = new ViewPagerAdapter ( SupportFragmentManager );
            adapter.AddFragment(MainTreasuryFragment.NewInstance(), "خزانه");
            adapter.AddFragment(MainOrderFragment.NewInstance(), "سفارش گیری");
            adapter.AddFragment(MainBasicInfoFragment.NewInstance(), "اطلاعات پایه");
            tabsContent.Adapter = adapter;
            // SetupWithViewPager creates one tab per adapter page, so GetTabAt can only be called
            // after it.
            tabs.SetupWithViewPager ( tabsContent );
            // Restores the saved tab before TabSelected is subscribed, so restoring does not write
            // the preference again. Example: a stored 2 selects the basic-info tab.
            tabs.GetTabAt(tabSelected).Select();
            tabs.TabSelected += Tabs_TabSelected;
            refreshIcon.Click += RefreshIcon_Click;

            (FindViewById<FrameLayout> ( Resource.Id.FrameMenu ) as ViewGroup).AddView ( guillotineMenu );

            // Built only once per activity instance; SetClosedOnStart makes the menu start closed.
            if ( guillotineAnim == null )
               {
               guillotineAnim = new GuillotineBuilder ( guillotineMenu , guillotineMenu.FindViewById < ImageView > ( Resource.Id.menuBtn ) , leftDrawerIcon )
                  .SetStartDelay ( 250 )
                  .SetActionBarViewForAnimation ( toolbar )
                  .SetClosedOnStart ( true )
                  .Build ();
               }

            settings.Click += Settings_Click;
            calendar.Click += Calendar_Click;
            hardReset.Click += HardReset_Click;
            exit.Click += Exit_Click;
            manageDatabase.Click += manageDatabase_Click;
            ticket.Click += Ticket_Click;
            upgrade.Click += Upgrade_Click;
            constraintLayout.Click += ConstraintLayout_Click;
            // Status may be missing from the toolbar layout, so its handler is attached only when
            // the view was found.
            if ( status != null )
               {
               status.Click += Status_Click;
               }
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }

         }

      void manageDatabase_Click ( object sender , EventArgs e )
         {
         PerfMonitor monitor = new PerfMonitor ( "manageDatabase_Click" );
         try
            {
               // Stops the welcome-label task, since this activity finishes right after starting
               // the database manager.
               _showWelcomLableToken.Cancel ();
            Intent i = new Intent ( this , typeof ( DatabaseManagerActivity ) );
            // Both extras are read by DatabaseManagerActivity; this handler sets StayInActivity
            // and the exit flow does not.
            i.PutExtra ( "CancelService" , true );
            i.PutExtra("StayInActivity",true);
            StartActivity ( i );
            Finish ();
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      void Status_Click ( object sender , EventArgs e )
         {
         PerfMonitor monitor = new PerfMonitor ( "Status_Click" );
         try
            {
            // Shows the display text of the cached login status, or the literal "null" when the
            // cache or its buffer is missing.
            string result = DAL.Cache.StaticCache?.Buffer?.LoginState.Status.GetDisplay ( ) ?? "null";
            Toast.MakeText ( this , result , ToastLength.Short ).Show ( );
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      void Upgrade_Click ( object sender , EventArgs e )
         {
         PerfMonitor monitor = new PerfMonitor ( "Upgrade_Click" );
         try
            {
            Intent i = new Intent ( this , typeof ( UpdateApkActivity ) );
            StartActivity ( i );
            guillotineAnim?.Close ();
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }
      /// <summary>
      /// Declared async but awaits nothing; all the work happens in the dialog's positive-button
      /// lambda after the user confirms.
      /// </summary>
      async void Exit_Click ( object sender , EventArgs e )
         {
         PerfMonitor monitor = new PerfMonitor ( "Exit_Click" );
         try
            {
            AlertDialog dialog = null;
            dialog = new AlertDialog.Builder ( this , Resource.Style.AppThemeDialog ).SetTitle ( "هشدار" )
              .SetMessage ( $@"آیا میخواهید از حساب کاربری خود خارج شوید؟" )
              .SetNegativeButton ( @"خیر" , ( o , args ) => { dialog.Dismiss (); } )
              .SetPositiveButton ( @"بله" , ( o , args ) =>
               {
                  dialog.Dismiss ();
                  _showWelcomLableToken.Cancel ();
                  guillotineAnim?.Close ();              

                        // Clears the remembered-login flag on the last saved login, so the next
                        // login screen does not auto-fill or auto-accept it.
                        var login = LoginRememberModel.Instance.GetLastLoginRemember();

                        login.IsChecked = false;

                        LoginRememberModel.Instance.SetItemLastItem (login );

                        // Sets an Ok result, opens the database manager with CancelService, then
                        // finishes this activity.
                        SetResult ( Result.Ok );
                        Intent i = new Intent ( this , typeof ( DatabaseManagerActivity ) );
                        i.PutExtra ( "CancelService" , true );
                        StartActivity ( i );
                  Finish ();
               } )
              .SetCancelable ( false ).Create ();
            dialog.Show ();
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      void Calendar_Click ( object sender , EventArgs e )
         {
         PerfMonitor monitor = new PerfMonitor ( "Calendar_Click" );
         try
            {
            Intent i = new Intent ( this , typeof ( CalendarActivity ) );
            StartActivity ( i );
            guillotineAnim?.Close ();
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      void Settings_Click ( object sender , EventArgs e )
         {
         PerfMonitor monitor = new PerfMonitor ( "Settings_Click" );
         try
            {
            Intent i = new Intent ( this , typeof ( SettingsActivity ) );
            StartActivity ( i );
            guillotineAnim?.Close ();
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      void Tabs_TabSelected ( object sender , TabLayout.TabSelectedEventArgs e )
         {
         PerfMonitor monitor = new PerfMonitor ( "Tabs_TabSelected" );
         try
            {
            // Stores the new tab position in the same per-user file Populate reads; Apply writes
            // in the background.
            GetSharedPreferences($"ixrivan.ixrivan.{UserInfo.Username}", FileCreationMode.Private).Edit().PutInt("MainTabSelected", e.Tab.Position).Apply();
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }
      #endregion

      #region [ Drawer Buttons ]
      void RefreshIcon_Click ( object sender , EventArgs e )
         {
         PerfMonitor monitor = new PerfMonitor ( "RefreshIcon_Click" );
         try
            {
            // Toggles the right-hand drawer. Opening it first closes every drawer, so at most one
            // is open.
            if ( drawer.IsDrawerOpen ( (int) GravityFlags.Right ) )
               {
               drawer.CloseDrawers ( );
               }
            else
               {
               drawer.CloseDrawers ( );
               drawer.OpenDrawer ( (int) GravityFlags.Right );
               }
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      void LeftDrawerIcon_Click ( object sender , EventArgs e )
         {
         PerfMonitor monitor = new PerfMonitor ( "LeftDrawerIcon_Click" );
         try
            {
            // Same toggle as the refresh icon, but for the left-hand drawer.
            if ( drawer.IsDrawerOpen ( (int) GravityFlags.Left ) )
               {
               drawer.CloseDrawers ( );
               }
            else
               {
               drawer.CloseDrawers ( );
               drawer.OpenDrawer ( (int) GravityFlags.Left );
               }
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }
      #endregion

      #region [ Toolbar ]
      void SetupToolbar ( )
         {
         PerfMonitor monitor = new PerfMonitor ( "SetupToolbar" );
         try
            {
            // Hides the action bar title; SupportActionBar is null when no toolbar was set, and
            // that exception is logged.
            SupportActionBar.SetDisplayShowTitleEnabled ( false );
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }
      #endregion

      /// <summary>
      /// for android 6.0 and newer (aggregating user permissions)
      /// </summary>
      async Task RequestAggregatedPermissions ( )
         {
         PerfMonitor monitor = new PerfMonitor ( "RequestAggregatedPermissions" );
         int line = 0;
         try
            {
            // Base permissions asked for every user; location permissions are added below only
            // when the user has GPS enabled.
            List<String> permissions = new List<string> ( )
               {
               Manifest.Permission.WriteExternalStorage,
               Manifest.Permission.ReadPhoneState,
               Manifest.Permission.ReceiveBootCompleted,
               };
            line = 110;
            int count = 0;
            // Polls every second until the cache is initialized and holds user information. The
            // count passes 100 after about 101 seconds, and the method then logs and returns
            // without asking for anything.
            while (EntityCache.ClsCache.StaticCache?.CacheRepository?.IUserInformation == null || !    (EntityCache.ClsCache.StaticCache?.Initialized ?? false))
            {
               count++;
               await Task.Delay(1000);
               if (count > 100)
               {
                  WebErrorLog.ErrorLogInstance.StartLog($"Long delay! count:{count}");
                  return;
               }
            }
            line = 111;
            var user = EntityCache.Business.UserInformationBusiness.Get();
            if ( user?.GpsEnable ?? false )
               {
               line = 2;
               permissions.Add ( Manifest.Permission.AccessFineLocation );
               // Background location is added only on API 29 (Q) and later.
               if ( (int) Build.VERSION.SdkInt  >=  (int) BuildVersionCodes.Q )
                  {
                  permissions.Add ( Manifest.Permission.AccessBackgroundLocation );
                  }
               permissions.Add ( Manifest.Permission.AccessCoarseLocation );
               line = 3;
               }
               
            for ( int i = 0 ; i < permissions.Count-1 ; i++ )
               {
               line = 4;
               // Only permissions not yet granted get a dialog. Dialogs are posted without
               // waiting, so several can be queued in one pass.
               if ( ContextCompat.CheckSelfPermission ( this , permissions [ i ] ) != Permission.Granted )
                  {


                  switch ( permissions [ i ] )
                     {
                     case Manifest.Permission.WriteExternalStorage:
                        {
                        RequsetPermission ( @"برنامه برای ادامه به کار نیاز به دسترسی حافظه دارد." , Manifest.Permission.WriteExternalStorage );
                        break;
                        }
                     case Manifest.Permission.ReadPhoneState:
                        {
                        RequsetPermission ( @"برنامه برای ادامه به کار نیاز به دسترسی خواندن وضعیت دستگاه دارد." , Manifest.Permission.ReadPhoneState );
                        // Returns instead of breaking, so permissions later in the list are not
                        // asked in this pass. Example: with storage and phone state both denied,
                        // two dialogs queue and no location dialog appears until a later call.
                        return;
                        }
                     // Permissions with no case here get no dialog even when not granted.
                     case Manifest.Permission.AccessFineLocation:
                        {
                        RequsetPermission ( @" برنامه برای ثبت موقعیت های مکانی تور ویزیت نیاز به دسترسی موقعیت مکانی دارد" , Manifest.Permission.AccessFineLocation );
                        break;
                        }
                     case Manifest.Permission.AccessBackgroundLocation:
                        {
                        RequsetPermission ( @" برنامه برای ثبت موقعیت های مکانی تور ویزیت نیاز به دسترسی موقعیت مکانی دارد" , Manifest.Permission.AccessBackgroundLocation );
                        break;
                        }
                     }
                  }
               }
            }
         catch ( Exception ex )
            {
            // The line marker shows which stage failed: waiting for the cache, building the list,
            // or checking permissions.
            WebErrorLog.ErrorLogInstance.StartLog ( ex , $"Error Line:{line}" );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      /// <summary>
      /// just show message 
      /// </summary>
      void ShowMessage ( string message , Action action )
         {
         PerfMonitor monitor = new PerfMonitor ( "ShowMessage" );
         try
            {
            // Posted to the UI thread so it can be called from background tasks. The action runs
            // only after the user taps the confirm button.
            RunOnUiThread ( ( ) =>
            {
               AlertDialog dialog = null;
               dialog = new AlertDialog.Builder ( this , Resource.Style.AppThemeDialog ).SetTitle ( "پیغام سیستم" )
                 .SetMessage ( message )
                 .SetPositiveButton ( @"تایید" , ( o , args ) =>
                 {
                    dialog.Dismiss ();
                    action.Invoke ();
                 } )
                 .SetCancelable ( false ).Create ();
               dialog.Show ();
            } );
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      /// <summary>
      /// request specific permission
      /// </summary>
      void RequsetPermission ( string message , string permission )
         {
         PerfMonitor monitor = new PerfMonitor ( "RequsetPermission" );
         try
            {
            // Explains the reason first, then asks the system for the single permission only when
            // the user confirms. The dialog cannot be dismissed any other way.
            RunOnUiThread ( ( ) =>
            {
               AlertDialog dialog = null;
               dialog = new AlertDialog.Builder ( this , Resource.Style.AppThemeDialog ).SetTitle ( "پیغام سیستم" )
                 .SetMessage ( message )
                 .SetPositiveButton ( @"تایید" , ( o , args ) =>
                 {
                    dialog.Dismiss ();
                    ActivityCompat.RequestPermissions ( this , new string[ ] { permission } , AGGREGATE );
                 } )
                 .SetCancelable ( false ).Create ();
               dialog.Show ();
            } );
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      async void SendGpsDeniedTicket ( )
         {
         PerfMonitor monitor = new PerfMonitor ( "SendGpsDeniedTicket" );
         try
            {
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      private async static Task CopyFileAsync ( string sourceFile , string destinationFile )
         {
         PerfMonitor monitor = new PerfMonitor ( "CopyFileAsync" );
         try
            {
            // Both streams use a 4096-byte buffer with asynchronous sequential access;
            // FileMode.Create replaces any existing destination file.
            using ( var sourceStream = new FileStream ( sourceFile , FileMode.Open , FileAccess.Read , FileShare.Read , 4096 , FileOptions.SequentialScan | FileOptions.Asynchronous ) )
               {
               using ( var destinationStream = new FileStream ( destinationFile , FileMode.Create , FileAccess.Write , FileShare.None , 4096 , FileOptions.SequentialScan | FileOptions.Asynchronous ) )
                  {
                  await sourceStream.CopyToAsync ( destinationStream );
                  }
               }
            }
         catch ( Exception )
            {
            }
         finally
            {
            monitor.Dispose ( );
            }
         }


      /// <summary>
      /// to check external storage availability for application after upgrade
      /// </summary>
      public bool IsExternalStorageReadable ( )
         {
         PerfMonitor monitor = new PerfMonitor ( "IsExternalStorageReadable" );
         try
            {
            string state = Environment.ExternalStorageState;
            // A read-only mount also counts as readable; any other storage state returns false.
            if ( Environment.MediaMounted.Equals ( state ) || Environment.MediaMountedReadOnly.Equals ( state ) )
               {
               return true;
               }
            return false;
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            return false;
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      /// <summary>
      /// this method is for tracking user location on  business
      /// </summary>
      public async Task RequestLocationUpdates ( int interval )
         {
         PerfMonitor monitor = new PerfMonitor ( "RequestLocationUpdates" );
         try
            {
            // On repeat calls the previous callback is removed from the earlier client before a
            // new one is registered, so only one stays active.
            if ( locationRequested )
               {
               await fusedLocation.RemoveLocationUpdatesAsync ( locationCallback );
               }
            else
               {
               locationRequested = true;
               }
            LocationRequest locationRequest = new LocationRequest ( )
               .SetPriority ( LocationRequest.PriorityHighAccuracy )
               .SetInterval ( interval )
               .SetFastestInterval ( interval/3 );
            locationCallback = new FusedLocationCallback ( this );
            fusedLocation  = LocationServices.GetFusedLocationProviderClient ( this );
            await fusedLocation.RequestLocationUpdatesAsync ( locationRequest , locationCallback , null );
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      PendingIntent GetActivityDetectionPendingIntent ( )
         {
         PerfMonitor monitor = new PerfMonitor ( "GetActivityDetectionPendingIntent" );
         try
            {
            Intent intent = new Intent ( this , typeof ( ActivityRecognitionService ) );
            // Request code 0 with UpdateCurrent reuses any matching pending intent and replaces
            // its extras; on failure the method returns null.
            return PendingIntent.GetService ( this , 0 , intent , PendingIntentFlags.UpdateCurrent );
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            return null;
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      /// <summary>
      /// this method is for update versions
      /// </summary>
      void SetupUpdateFragment ( )
         {
         PerfMonitor monitor = new PerfMonitor ( "SetupUpdateFragment" );
         try
            {
            // The tag check keeps the update fragment from being added again each time OnStart
            // runs after a restart.
            if ( SupportFragmentManager.FindFragmentByTag ( "updateFrag" ) != null )
               {
               return;
               }
                 
            var fragment = UpdateFragment.NewInstance ( );
            var tr = SupportFragmentManager.BeginTransaction ();
            tr.Replace ( Resource.Id.updateFragment , fragment , "updateFrag" );
            tr.Commit ();
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      /// <summary>
      /// to control playstore service is installed w not
      /// </summary>
      bool IsGooglePlayServicesInstalled ( )
         {
         PerfMonitor monitor = new PerfMonitor ( "IsGooglePlayServicesInstalled" );
         try
            {
            var queryResult = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable ( this );
            // Returns true only for Success; a user-resolvable error is logged with its message
            // but still returns false.
            if ( queryResult == ConnectionResult.Success )
               {
               Log.Info ( "MainActivity" , "Google Play Services is installed on this device." );
               return true;
               }

            if ( GoogleApiAvailability.Instance.IsUserResolvableError ( queryResult ) )
               {
               string errorString = GoogleApiAvailability.Instance.GetErrorString ( queryResult );
               Log.Error ( "MainActivity" , "There is a problem with Google Play Services on this device: {0} - {1}" , queryResult , errorString );
               }
            return false;
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            return false;
            }
         finally
            {
            monitor.Dispose ( );
            }
         }

      #region [ back press exit ]
      public override bool OnKeyDown ( [GeneratedEnum] Keycode keyCode , KeyEvent e )
         {
         // Keys other than Back return false without calling the base class.
         if ( keyCode != Keycode.Back )
            return false;

         // Back first closes an open guillotine menu, so that press does not count toward exiting.
         if ( guillotineAnim?.IsOpened ( ) ?? false )
            {
            guillotineAnim.Close ( );
            return true;
            }
         // Double-press exit. Example: a press at t=0 shows the toast and records the time; a
         // press at t=2 s (within 3 s) finishes with an Ok result; a press at t=5 s shows the
         // toast again.
         if ( ( DateTime.Now - back ).TotalSeconds > 3 )
            {
            Toast.MakeText ( this , "برای خروج دوباره بازگشت را بفشارید" , ToastLength.Short ).Show ( );
            back = DateTime.Now;
            return true;
            }
         else
            {
            Intent i = new Intent ( );
            SetResult ( Result.Ok , i );
            Finish ( );
            return true;
            }
         }
      #endregion
      }
   }
