/*
 * Login screen that takes a username and password, connects the cache and, on success, saves the
 * remembered login and opens MainActivity. OnCreate runs Initialize to bind views and click
 * handlers and waits for the cache. Populate then fills the form from the last remembered login,
 * and a cached SUCCESSFUL state skips the form entirely. The save button handler connects, pauses,
 * reads the login state, may turn a no-response into success by checking fetched user information,
 * and passes the result to AfterLogin. AfterLogin either opens MainActivity or calls ShowError,
 * whose dialog closes through OnClick. OnActivityResult finishes this screen once a started
 * activity returns.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using De.Hdodenhof.CircleImageView;
using EntityCache.Business;
using Android.Content.PM;
using PacketParser;
using Nito.AsyncEx;
using Nito.AsyncEx;
using AndroidX.AppCompat.App;
using IXRIVAN.Info;
using IXRIVAN.DAL;
using IXRIVAN.Classes.ViewModels;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using PacketParser.BusinessLayer;
using IXRIVAN.Services.Misc;
using AndroidX.Core.Content;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Classes;

namespace IXRIVAN.Activities
{
    /// <summary>
    /// Portrait only; AdjustResize makes the window shrink when the soft keyboard opens, so the
    /// login fields stay reachable.
    /// </summary>
    [Activity(Label = "تنظیم کلید تبادل", Theme = "@style/AppTheme", WindowSoftInputMode = SoftInput.AdjustResize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class TransferKeyActivity : AndroidX.AppCompat.App.AppCompatActivity, Android.Content.IDialogInterfaceOnClickListener
    {
       
        /// <summary>
        /// Assigned in Initialize and read by Populate, the save handler and AfterLogin, so
        /// Initialize must run before any of them.
        /// </summary>
        EditText transfer_key_pass;
        EditText transfer_key_u_name;

    IXRIVAN.ViewAux.PersianTextView btn_transfer_key_save;
        /// <summary>
        /// Link-style text that opens a registration page in a browser.
        /// </summary>
        IXRIVAN.ViewAux.PersianTextView register;        

        /// <summary>
        /// Overlay shown while a connection is in progress; every path through the save handler
        /// ends with it hidden again.
        /// </summary>
        RelativeLayout progressBackground;
        /// <summary>
        /// AfterLogin stores this choice, and Populate restores the password only when the stored
        /// record has it set.
        /// </summary>
        CheckBox chbx_remember_me;

        MyServiceConnection locationConnection;

        /// <summary>
        /// Called when [create].
        /// </summary>
        /// <param name="bundle">The bundle.</param>
        protected override void OnCreate(Bundle bundle)
        {
            
            using (var p = new PerfMonitor(nameof(OnCreate)))
            {
                try
                {
                    base.OnCreate(bundle);

                    // Translucent status and navigation bars let the layout draw behind the system
                    // bars.
                    Window.AddFlags(WindowManagerFlags.TranslucentStatus);
                    Window.AddFlags(WindowManagerFlags.TranslucentNavigation);


                    SetContentView(Resource.Layout.login_layout);

                    // Views must be bound before Populate writes into them.
                    this.Initialize();
               
                IXRIVAN.DAL.Cache.AwaitForCache(this);

                this.Populate();

              // When the static cache already holds a SUCCESSFUL login state, the form is skipped:
              // MainActivity starts with request code 5001, and this activity reports Ok and
              // finishes at once.
              if( EntityCache.ClsCache.StaticCache?.Buffer?.LoginState?.Status==EnLoginResult.SUCCESSFUL )
                    {
                        Intent startMain = new Intent(this, typeof(MainActivity));
                        StartActivityForResult(startMain, 5001);
                        SetResult(Result.Ok);
                        Finish();
                        return;
                    }
                 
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
        }

        protected override void OnStop()
        {
            
            base.OnStop();
        }

     

        /// <summary>
        /// Shows a toast with the display name of any non-successful login status; a successful
        /// status does nothing here. RunOnUiThread lets the toast be raised from a non-UI thread.
        /// </summary>
        async private Task Instance_OnLoginResponse( object sender, PacketParser.EventArgs.LoginResponseEventArgs e)
        {

            using (var p = new PerfMonitor(nameof(Instance_OnLoginResponse)))
            {
                try
                {
                    if (e.Status != PacketParser.Entities.EnLoginResult.SUCCESSFUL)
                    {
                        RunOnUiThread(() => Toast.MakeText(ApplicationContext, "خطا در لاگین \r\n" + Utilities.GetDisplay<EnLoginResult>(e.Status), ToastLength.Long).Show());
                    }
                   
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }

            return;
        }

        /// <summary>
        /// Restores the form from the last remembered login. The password and checkbox are restored
        /// only when the record's IsChecked is set, while the username is always copied, as empty
        /// text when missing. A non-empty saved username locks the username field, so only the
        /// password can be changed.
        /// </summary>
        private void Populate()
        {
            using (var p = new PerfMonitor(nameof(Populate)))
            {
                try
                {


                    LoginRemember loginRemember = LoginRememberModel.Instance.GetLastLoginRemember();


                    if (loginRemember.IsChecked)
                    {
                        transfer_key_pass.Text = loginRemember?.Password ?? "";
                        chbx_remember_me.Checked = loginRemember.IsChecked;
                    }

                    transfer_key_u_name.Text = loginRemember?.User ?? "";

                    if (!string.IsNullOrEmpty(loginRemember?.User))
                    {
                        transfer_key_u_name.Enabled=false;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Binds every view field, wires the save and register click handlers, hides the progress
        /// overlay and gives the register link a color state list, so its text color changes with
        /// view state. OnDestroy removes the same two handlers.
        /// </summary>
        private void Initialize()
        {
            using (var p = new PerfMonitor(nameof(Initialize)))
            {
                try
                {


                    transfer_key_pass = FindViewById<EditText>(Resource.Id.transfer_key_pass);
                    transfer_key_u_name = FindViewById<EditText>(Resource.Id.transfer_key_u_name);


                    btn_transfer_key_save = FindViewById<IXRIVAN.ViewAux.PersianTextView>(Resource.Id.btn_transfer_key_save);
                    progressBackground = FindViewById<RelativeLayout>(Resource.Id.progressBackground);
                    register = FindViewById<IXRIVAN.ViewAux.PersianTextView>(Resource.Id.register);
                    chbx_remember_me = FindViewById<CheckBox>(Resource.Id.chbx_remember_me);


                    btn_transfer_key_save.Click += btn_transfer_key_save_Click;

                    // The overlay starts hidden; Gone also removes it from the layout.
                    RunOnUiThread(() => progressBackground.Visibility = ViewStates.Gone);

                    register.SetTextColor(AndroidX.Core.Content.ContextCompat.GetColorStateList(this, Resource.Color.btod_text_selector));

                    register.Click += Register_Click;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

            }
        }

        /// <summary>
        /// Opens the registration page with an ACTION_VIEW intent; if no app can handle it,
        /// StartActivity throws and the exception is logged.
        /// </summary>
        private void Register_Click(object sender, EventArgs e)
        {

            using (var p = new PerfMonitor(nameof(Register_Click)))
            {
                try
                {


                    string url = "http://www.registration.example/Regwebservice.aspx";
                    Intent i = new Intent(Intent.ActionView);
                    i.SetData(Android.Net.Uri.Parse(url));
                    StartActivity(i);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Runs one login attempt. Each tap cancels the previous token source and creates a new
        /// one, so the checks between steps let a newer tap abort an older attempt, whose
        /// OperationCanceledException handler hides the overlay. When either field is empty after
        /// FixString, nothing happens beyond hiding the overlay, and no message is shown.
        /// </summary>
        async private void btn_transfer_key_save_Click(object sender, EventArgs ea)
        {
            using (var p = new PerfMonitor(nameof(btn_transfer_key_save_Click)))
            {
                try
                {
                    // Because the source is static, cancelling it also stops an attempt that
                    // another instance of this activity started earlier.
                    _loginToken?.Cancel();
                    _loginToken = new System.Threading.CancellationTokenSource();
                    var token = _loginToken.Token;

                    token.ThrowIfCancellationRequested();
                    progressBackground.Post(() =>  progressBackground.Visibility = ViewStates.Gone);



                    string pass = Text.FixString(transfer_key_pass.Text);
                    string username = Text.FixString(transfer_key_u_name.Text);


                    token.ThrowIfCancellationRequested();

                    if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(pass))
                    {
                        // Set before connecting. The remember record receives the FixString values
                        // here, while AfterLogin later writes the raw field text instead.
                        IXRIVAN.Info.UserInfo.ImagePath = ApplicationInfo.DataDir + "/Images/";
                        PerformanceEntities.ErrorHandler.Password = pass;
                        PerformanceEntities.ErrorHandler.Username = username;

                        token.ThrowIfCancellationRequested();

                        LoginRememberModel.Instance.GetLastLoginRemember().User = username;
                        LoginRememberModel.Instance.GetLastLoginRemember().Password = pass;

                        token.ThrowIfCancellationRequested();

                        PerformanceEntities.ErrorHandler.Source = ENSource.Mobile;

                        token.ThrowIfCancellationRequested();

                        progressBackground.Post(() =>  progressBackground.Visibility = ViewStates.Visible);

                        var cache = await DAL.Cache.GetInstance(ApplicationContext, 20000);

                        token.ThrowIfCancellationRequested();

                        // ConfigureAwait(false) may resume the rest of the handler off the UI
                        // thread. That is why later view changes go through Post and why ShowError
                        // uses RunOnUiThread.
                        await cache.ConnectAsync(UserInfo.configs, token).ConfigureAwait(false);


                        // A fixed two-second pause that honors the token; its
                        // TaskCanceledException is an OperationCanceledException, so a newer tap
                        // during the wait ends this attempt quietly.
                        await Task.Delay(2000, token);

                        
                        token.ThrowIfCancellationRequested();
                        // if there is a login on developer it rejects the user automatically?? because the login is ended after 30 seconds,
                        // and the new user needs 60

                        var userInfo = await UserInformationBusiness.GetAsync().ConfigureAwait(false);
                        token.ThrowIfCancellationRequested();

                        // Starts as whatever login state the cache holds, which can be null;
                        // AfterLogin reports null as an unknown result.
                        var loginResult = cache?.Buffer?.LoginState;

                        token.ThrowIfCancellationRequested();

                        //User ha brokhi mavaqe Wifi ya mobile dacheh moshkel shodand vali hatman ba mobile in enteha ham mikham an
                        if (cache?.Buffer?.LoginState?.Status == EnLoginResult.NO_RESPONSE)
                        {
                            token.ThrowIfCancellationRequested();

                            // A synthetic SUCCESSFUL result replaces NO_RESPONSE only when the
                            // fetched user has a positive DepId, passes IsTruePassword for
                            // UserInfo.Password and has a UserName equal to UserInfo.Username. In
                            // every other case loginResult keeps the NO_RESPONSE state, so
                            // AfterLogin shows the connection message.
                            if (userInfo?.DepId > 0)
                            {
                                if (userInfo?.DepId > 0 && userInfo.IsTruePassword(UserInfo.Password) && userInfo.UserName == UserInfo.Username)
                                {

                                    loginResult = new PacketParser.EventArgs.LoginResponseEventArgs { Status = PacketParser.Entities.EnLoginResult.SUCCESSFUL };

                                }
                            }
                            else
                            {
                                // check if it is the first time that this mobile tries to login
                                //if not we treat it like the time that network did not work properly
                                System.Console.WriteLine("********Could not find userInformation********");

                            }
                        }

                        token.ThrowIfCancellationRequested();

                        // Invisible keeps the overlay's layout space; AfterLogin then opens
                        // MainActivity or shows an error.
                        progressBackground.Post( () =>  progressBackground.Visibility = ViewStates.Invisible );

                        AfterLogin(loginResult);
                    }
                }
                catch (System.OperationCanceledException)
                {
                    // Cancellation, including one from Task.Delay, only hides the overlay and
                    // shows no dialog.
                    progressBackground.Post( () =>  progressBackground.Visibility = ViewStates.Invisible );
                }
                catch ( Exception ex)
                {
                    // Any other failure hides the overlay and is logged, with no dialog shown.
                    progressBackground.Post(() =>  progressBackground.Visibility = ViewStates.Invisible );

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Called when [activity result].
        /// </summary>
        /// <param name="requestCode">The request code.</param>
        /// <param name="resultCode">The result code.</param>
        /// <param name="data">The data.</param>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {

            // Any result from a started activity, whatever its request or result code, makes this
            // screen report Ok with an empty intent and finish. Returning from the MainActivity
            // that AfterLogin opened with request 100 therefore closes the login screen too.
            using (var p = new PerfMonitor(nameof(OnActivityResult)))
            {
                try
                {
                    base.OnActivityResult(requestCode, resultCode, data);

                    // This is the intent our activity will return to its parent
                    Intent returnIntent = new Intent();

                    SetResult(Result.Ok, returnIntent);
                    // Kills the activity
                    Finish();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Turns a login result into the next step. SUCCESSFUL saves the raw field text, the
        /// remember-me state and UserInfo.DbName through SetLoginRemember, then starts MainActivity
        /// with request code 100 without finishing, which leaves finishing to OnActivityResult.
        /// Null and each known failure status get a fixed Persian message through ShowError, and
        /// any other status shows the result's own LoginResultMessage.
        /// </summary>
        private void AfterLogin(PacketParser.EventArgs.LoginResponseEventArgs loginResult)
        {

            using (var p = new PerfMonitor(nameof(AfterLogin)))
            {
                try
                {


                    if (loginResult == null)
                    {
                        ShowError("نتیجه لاگین نامعلوم!");
                    }
                    else if (loginResult != null && loginResult.Status == PacketParser.Entities.EnLoginResult.SUCCESSFUL)
                    {
                        LoginRemember loginRemember = LoginRememberModel.Instance.GetLastLoginRemember();

                        loginRemember.User = transfer_key_u_name.Text;
                        loginRemember.Password = transfer_key_pass.Text;
                        loginRemember.IsChecked = chbx_remember_me.Checked;
                        loginRemember.DatabaseName = UserInfo.DbName;


                        LoginRememberModel.Instance.SetLoginRemember(loginRemember);




                        Intent startMain = new Intent(this, typeof(MainActivity));
                        StartActivityForResult(startMain, 100);

                    }
                    else if (loginResult != null && loginResult.Status == PacketParser.Entities.EnLoginResult.PLATFORM)
                    {
                        ShowError("امکان ورود از طریق این دستگاه اندروید برای شما وجود ندارد. لطفا از دستگاه مناسب استفاده کنید");
                    }
                    else if (loginResult != null && loginResult.Status == PacketParser.Entities.EnLoginResult.O_DATE)
                    {
                        ShowError("تاریخ اعتبار این کاربر دپارتمان منقضی شده است.");
                    }
                    else if (loginResult != null && loginResult.Status == PacketParser.Entities.EnLoginResult.DEP_DATE)
                    {
                        ShowError("تاریخ اعتبار این دپارتمان منقضی شده است.");
                    }
                    else if (loginResult != null && loginResult.Status == PacketParser.Entities.EnLoginResult.UNKNOWN)
                    {
                        ShowError("نام کاربری یا/و گذرواژه اشتباه است");
                    }
                    else if (loginResult != null && loginResult.Status == PacketParser.Entities.EnLoginResult.NO_RESPONSE)
                    {
                        ShowError("اتصال اینترنت را بررسی کرده و دوباره تلاش کنید");
                    }
                    else if (loginResult != null && loginResult.Status == PacketParser.Entities.EnLoginResult.NOT_VALIDATED)
                    {
                        ShowError("دپارتمان در وضعیت تایید نشده است");
                    }
                    else if (loginResult != null && loginResult.Status == PacketParser.Entities.EnLoginResult.NO_RESPONSE_WAIT_TIMEOUT)
                    {
                        ShowError("پاسخی از سرور در زمان مناسب دریافت نشد. لطفا ارتباط اینترنتی خود را بررسی کنید.");
                    }
                    else
                        ShowError(loginResult.LoginResultMessage);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
           
        }

       

        /// <summary>
        /// Removes the two click handlers that Initialize attached, so the views no longer hold
        /// delegates to this activity.
        /// </summary>
        protected override void OnDestroy()
        {

            using (var p = new PerfMonitor(nameof(OnDestroy)))
            {
                try
                {
                    base.OnDestroy();

                    register.Click -= Register_Click;

                    btn_transfer_key_save.Click -= btn_transfer_key_save_Click;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);

                }
            }
        }

      

        /// <summary>
        /// Shows an alert with the message and a neutral button wired to OnClick. It returns at
        /// once when the activity is destroyed, because a dialog cannot be attached to a destroyed
        /// window. It marshals onto the UI thread because callers such as AfterLogin may run on a
        /// background thread after ConfigureAwait(false). Lollipop and later get the Material light
        /// alert theme.
        /// </summary>
        private void ShowError(string message)
        {
            if(this.IsDestroyed)
            {
                return;
            }
            RunOnUiThread(() =>
            {
                using (var p = new PerfMonitor(nameof(ShowError)))
                {
                    try
                    {



                        if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                        {

                            new Android.App.AlertDialog.Builder(this, Android.Resource.Style.ThemeMaterialLightDialogAlert)
                                 .SetTitle("خطا")
                                  .SetMessage(message)
                                   .SetNeutralButton("باشه", this)
                                   .Show();
                        }
                        else
                        {
                            new Android.App.AlertDialog.Builder(this)
                            .SetMessage(message)
                             .SetTitle("خطا")
                             .SetNeutralButton("باشه", this)
                             .Show();
                        }


                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                    }
                }
            });
        }

        /// <summary>
        /// Listener for ShowError's neutral button; it only dismisses the dialog, whichever button
        /// is reported.
        /// </summary>
        public void OnClick(IDialogInterface dialog, int which)
        {
            using (var p = new PerfMonitor(nameof(OnClick)))
            {

                try
                {
                    dialog.Dismiss();
                }
                catch(Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Shared by every instance of this activity. The initial source never serves a real
        /// attempt; the first tap simply cancels it.
        /// </summary>
        private static System.Threading.CancellationTokenSource _loginToken = new System.Threading.CancellationTokenSource();
    }
}
