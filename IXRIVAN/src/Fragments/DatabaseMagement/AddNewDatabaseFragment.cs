/*
 * Login screen that checks that a username and password were entered, builds a numeric device id,
 * and calls the login web service when the password differs from the remembered one. On success it
 * stores the LoginRemember as the last login, waits for the cache, processes the response and
 * hands over to DatabaseManagerActivity.Login. The entry being edited comes from the SelectedGuid
 * argument in OnStart, from SetLoginRemember, or from ValueUpdated. ValueUpdated is called while
 * the fragment is subscribed to LoginRememberModel, which is between OnStart and OnStop. The
 * isRuning flag makes a second tap return while a login is still in progress.
 */
using System;
using System.Linq;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using IXRIVAN.Activities;
using IXRIVAN.Classes;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Classes.ViewModels;
using IXRIVAN.Interfaces;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using PacketParser.EventArgs;
using PacketParser;

namespace IXRIVAN.Fragments.DatabaseMagement
{
    public class AddNewDatabaseFragment : Fragment, Interfaces.IObserver<LoginRemember>
    {
        #region Variables

        private PersianTextView login;
        private PersianEditText username;
        private PersianEditText password;
        private PersianCheckBox rememberMe;
        private Android.Widget.ProgressBar progress;
        /// <summary>
        /// The login entry being filled in. It is replaced with a new entry when the typed user
        /// does not match it.
        /// </summary>
        private LoginRemember loginRemember;
        private Android.Telephony.TelephonyManager telephonyManager;
        /// <summary>
        /// True while Login_Click is working. It is always reset in the finally block.
        /// </summary>
        private bool isRuning;
        #endregion

        #region Override
        public override void OnCreate(Bundle savedInstanceState)
        {
            using var p = new PerfMonitor();
            try
            {
                // The soft input mode is set before base.OnCreate, which needs the fragment to be
                // attached to an Activity.
                Activity.Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateHidden);
            base.OnCreate(savedInstanceState);
            // Used only to read the IMEI or DeviceId on API 28 and below.
            telephonyManager = (Android.Telephony.TelephonyManager)Activity.GetSystemService(Android.Content.Context.TelephonyService);
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }
        public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.login_fragment, container, false);
            Initialize(view);
            return view;
        }
        /// <summary>
        /// An async void click handler. Every failure is caught here, shown in an error dialog and,
        /// unless the last step was reached, logged with the step number.
        /// </summary>
        async void Login_Click(object sender, System.EventArgs e)
        {
            var monitor = new PerfMonitor();
            var line = 0;
            try
            {
                if (string.IsNullOrEmpty(username.Text))
                {
                    SnackbarHelper.ShowErrorSnackbar(View, "لطفا نام کاربری را وارد کنید");
                    return;
                }

                if (string.IsNullOrEmpty(password.Text))
                {
                    SnackbarHelper.ShowErrorSnackbar(View, "لطفا رمز ورود را وارد کنید");
                    return;
                }

                // This check comes after the field checks, so empty fields still show a snackbar
                // while a login is running.
                if (isRuning)
                {
                    return;
                }
                
                isRuning = true;
                
                line = 1;
                progress.Visibility = ViewStates.Visible;
                line = 2;
                progress.Click += Progress_Click;

                // A new entry gets a random file name of the form "<guid>.db". An existing entry
                // for the same user keeps its file name and its stored password.
                if(loginRemember == null || loginRemember?.User != username.Text) loginRemember = new LoginRemember()
                {
                    DatabaseName = System.Guid.NewGuid().ToString()+".db"
                };
                line = 3;
                loginRemember.User = username.Text;
                // Above API 28, the device id is built from the reversed AndroidId by appending
                // each character's decimal code until the string is longer than 12 characters. For
                // example, reversed characters '3', 'f', '0' give "51", then "51102", then
                // "5110248", and so on. Since each code adds 2 or 3 digits, the result has at most
                // 15 digits and fits in a long.
                if ((int) Android.OS.Build.VERSION.SdkInt > 28)
                {
                    line = 4;
                    var seeds = Android.Provider.Settings.Secure.GetString(Context.ContentResolver, Android.Provider.Settings.Secure.AndroidId)?.ToCharArray().Reverse();
                    line = 5;
                    var tmp = "";
                    foreach (var chr in seeds)
                    {
                        tmp += (int)chr;
                        if (tmp.Length > 12)
                            break;
                    }
                    line = 6;
                    loginRemember.Ime = long.Parse(tmp);
                    line = 7;
                }
                else
                    loginRemember.Ime = long.Parse(((int) Android.OS.Build.VERSION.SdkInt >= 26? telephonyManager.GetImei(0): telephonyManager.DeviceId) ?? "0");
                line = 8;
                
                // res starts as Success, so when the password has not changed the web call is
                // skipped and the remembered login goes on as if it had succeeded.
                var res = new LoginResponseEventArgs()
                {
                    Status = EnLoginResult.Success
                };
                
                // The web service is called only when the typed password differs from the stored
                // one, and the new password is stored before the call.
                if (loginRemember.Password != password.Text)
                {
                    loginRemember.Password = password.Text;
                    res= await EntityCache.Business.UserInformationBusiness.GetFromWebServiceAsync(new ClientHub.ClientConfig()
                    {
                        AndroidIme = loginRemember.Ime,
                        Source = ENSource.AndroidNPWorkForce,
                        Url = Info.UserInfo.HubUrl,
                        UserName = loginRemember.User,
                        Password = loginRemember.Password,
                        SyncRequested = false,
                        Version = Info.Application.VersionName,
                        CompressedMode = ENCompressedMode.GZip
                    });
                }
                
                line = 9;
                // The progress bar is hidden on the UI thread whatever the login result was.
                Activity?.RunOnUiThread(() =>
                {
                    progress.Visibility = ViewStates.Gone;
                    progress.Click -= Progress_Click;
                });
                
                if (res.Status != EnLoginResult.Success)
                {
                    ShowErrorMessage(res.LoginResultMessage);
                    // Clearing the stored password makes the next attempt call the web service
                    // again, even if the same password is typed.
                    loginRemember.Password = "";
                    line = 10;
                }
                else
                {
                    loginRemember.IsChecked = rememberMe.Checked;
                    loginRemember.IsLastLogedIn = true;
                    LoginRememberModel.Instance.SetItemLastItem(loginRemember);

                    line = 11;
                    // GetInstance gives null after its default 20-second wait. In that case the
                    // login stops here, before the response is processed.
                    if (await DAL.Cache.GetInstance(Context) is null)
                    {
                        SnackbarHelper.ShowErrorSnackbar(View, "خطایی رخ داده لطفا دوباره امتحان کنید");
                        return;
                    }

                    // The response is processed before DatabaseManagerActivity.Login runs. The
                    // cast there assumes the host activity is a DatabaseManagerActivity, and it is
                    // skipped when the activity is gone or finishing.
                    await EntityCache.Business.UserInformationBusiness.ProccessLoginResponse(res, System.Threading.CancellationToken.None);
                    if (Activity != null && !Activity.IsFinishing)
                    {
                        await ((DatabaseManagerActivity)Activity).Login();
                    }
                    line = 12;
                }
                
                line = 13;
            }
            catch (Exception ex)
            {
                // line becomes 13 only after the whole body has run, so every failure inside the
                // body is logged with the step it had reached.
                if(line != 13)
                    ex.StartLog($"line:{line}");
                Activity?.RunOnUiThread(() =>
                {
                    progress.Visibility = ViewStates.Gone;
                    progress.Click -= Progress_Click;
                });
                ShowErrorMessage("خطایی رخ داده لطفا دوباره امتحان کنید");
            }
            finally
            {
                // monitor was declared without using, so it is disposed here by hand.
                monitor.Dispose();
                isRuning = false;
            }
        }

        /// <summary>
        /// Builds a dialog that cannot be cancelled and has a single confirm button. The dialog
        /// variable is captured by the button handler before Create assigns it, which works because
        /// the handler can only run after Show.
        /// </summary>
        void ShowErrorMessage(string message)
        {
            using var p = new PerfMonitor();
            try
            {
                AndroidX.AppCompat.App.AlertDialog dialog = null;
                var alertDialog = new AndroidX.AppCompat.App.AlertDialog.Builder(Context, Resource.Style.MyAlertDialogTheme)
                    .SetTitle("خطا")
                    .SetMessage(message)
                    .SetNeutralButton("تایید", (o, args) =>
                    {
                        dialog.Dismiss();
                    })
                    .SetCancelable(false);
                dialog = alertDialog.Create();
                Activity.RunOnUiThread(() =>
                {
                    dialog.Show();
                });
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }
        
        void Progress_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// If a SelectedGuid argument is present, the remembered login with that DatabaseName is
        /// loaded. SingleOrDefault throws if two entries share it, and that exception is logged.
        /// The click handler and the model subscription made here are undone in OnStop, so each
        /// OnStart is matched by one OnStop.
        /// </summary>
        public override void OnStart()
        {
            using var p = new PerfMonitor();
            try
            {
                base.OnStart();
                var selectedGuid = Arguments?.GetString("SelectedGuid");
                if (!string.IsNullOrEmpty(selectedGuid))
                {
                    loginRemember =
                        LoginRememberModel.Instance.GetLoginRemember().SingleOrDefault(w => w.DatabaseName == selectedGuid);
                }
                login.Click += Login_Click;
                username.Text = loginRemember?.User;
                if (loginRemember?.IsChecked ?? false)
                {
                    rememberMe.Checked = true;
                }
                LoginRememberModel.Instance.Subscribe(this);
            }
            catch (Exception e)
            {
                e.StartLog();
            }
        }

        public override void OnStop()
        {
            using var p = new PerfMonitor();
            try
            {
                base.OnStop();
                LoginRememberModel.Instance.UnSubscribe(this);
                login.Click -= Login_Click;
            }
            catch (Exception e)
            {
                e.StartLog();
            }
        }
        #endregion
        
        void Initialize(View view)
        {
            try
            {
                login = view.FindViewById<PersianTextView>(Resource.Id.login);
                username = view.FindViewById<PersianEditText>(Resource.Id.username);
                password = view.FindViewById<PersianEditText>(Resource.Id.password);
                rememberMe = view.FindViewById<PersianCheckBox>(Resource.Id.rememberMe);
                progress = view.FindViewById<Android.Widget.ProgressBar>(Resource.Id.progress);
            }
            catch (Exception e)
            {
                e.StartLog();
            }
        }

        /// <summary>
        /// Before the views exist, the entry's DatabaseName is stored as the SelectedGuid argument
        /// so that OnStart can look the entry up later. After the views exist, only the username
        /// field is updated.
        /// </summary>
        public void SetLoginRemember(LoginRemember remember)
        {
            loginRemember = remember;
            if(username != null)
                username.Text = remember.User;
            else
            {
                var bundle = new Bundle();
                bundle.PutString("SelectedGuid",remember.DatabaseName);
                Arguments = bundle;
            }
        }
        
        public static AddNewDatabaseFragment NewInstance() => new AddNewDatabaseFragment();

        /// <summary>
        /// Observer callback from LoginRememberModel. It shows the updated user and makes the
        /// pushed item the entry being edited.
        /// </summary>
        public async System.Threading.Tasks.Task ValueUpdated(LoginRemember item)
        {
            using var p = new PerfMonitor();
            try
            {
                username.Text = item.User;
                loginRemember = item;
            }
            catch (Exception e)
            {
                e.StartLog();
            }
        }

        public async System.Threading.Tasks.Task ValueUpdated(System.Collections.Generic.IEnumerable<LoginRemember> items)
        {
        }
    }
}
