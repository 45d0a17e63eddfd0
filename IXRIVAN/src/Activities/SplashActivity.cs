/*
 * Startup splash screen. It sets translucent system bars, loads the Vazir font, shows the version
 * and animates the logo, then starts InitCach without awaiting it. InitCach runs once per
 * instance, records the device identifier when permission allows, and warms the cache in the
 * background only when a saved login has a password. DisplayForm then waits for the cache,
 * connects when no user is signed in, and starts MainActivity for result. When that activity
 * returns, OnActivityResult closes the splash.
 */
using System;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.Core.App;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using ClientHub;
using EntityCache;
using IXRIVAN.DAL;
using IXRIVAN.Info;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Classes.ViewModels;

namespace IXRIVAN.Activities
{
    [Activity(Label = "حساب یار", MainLauncher = false ,Icon = "@mipmap/ic_launcher", Theme = "@style/AppTheme")]
    public class SplashActivity : Activity
    {
        /// <summary>
        /// Static, so it stays true for the rest of the process once the splash has been shown.
        /// Later splashes then skip the extra wait.
        /// </summary>
        public static bool _Splash_Displayed;
        /// <summary>
        /// Stops a second run of InitCach on the same instance.
        /// </summary>
        private bool inited = false;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            using var _PM = new PerfMonitor(nameof(OnCreate), @"D:\Projects\hesabyar\Hesabyar\Activities\SplashActivity.cs");
            var line = 0;
            try
            {
                Window.AddFlags(WindowManagerFlags.TranslucentStatus);
                line = 6;
                Window.AddFlags(WindowManagerFlags.TranslucentNavigation);
                line = 7;
                SetContentView(Resource.Layout.SplashLayout);
                

                line = 8;

                var typeface = Android.Graphics.Typeface.CreateFromAsset(ApplicationContext.Assets, "vazir.ttf");
                // Stored in the shared font cache so later views can reuse the typeface.
                ViewAux.FontCache.Vazir = typeface;

                line = 9;
                TextView tv = FindViewById<TextView>(Resource.Id.version);
                line = 10;
                tv.SetText("نسخه : " + IXRIVAN.Info.Application.VersionName, TextView.BufferType.Normal);


                line = 11;
                ImageView imageView = FindViewById<ImageView>(Resource.Id.imageView2);
                line = 13;
                Animation scale = AnimationUtils.LoadAnimation(this, Resource.Animation.scale);
                line = 14;
                imageView.StartAnimation(scale);


                line = 15;
                scale.Dispose();
                line = 19;

                // Not awaited: OnCreate returns at once and startup continues asynchronously.
                InitCach();
            }
            catch (Exception hException)
            {
                WebErrorLog.ErrorLogInstance.StartLog(hException, $"Line:{line}");
            }

        }

        private async Task InitCach()
        {
            var line = 0;
            var remember = LoginRememberModel.Instance.GetLastLoginRemember();
            if (inited)
                return;
            inited = true;
            // Request code 1010. The error handler gets the device identifiers only when the
            // permission check passes.
            if (Classes.Misc.PermissionsHelper.CheckReadPhoneStatePermission(this, 1010))
            {
                try
                {
                    PerformanceEntities.ErrorHandler.AndroidIme = UserInfo.Ime;
                    PerformanceEntities.ErrorHandler.LKSerial = UserInfo.Ime;
                }
                catch (Exception exc)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exc);
                }
            }

            // Task.Run keeps cache loading off the UI thread. It uses the same instance call that
            // DisplayForm awaits later.
            var cachTask = Task.Run(async () =>
            {
                using var __PM = new PerfMonitor(nameof(InitCach), @"D:\Projects\hesabyar\Hesabyar\Activities\SplashActivity.cs");
                try
                {
                    line = 21;
                    if (!string.IsNullOrEmpty(remember?.Password))
                    {
                        line = 24;
                        line = 25;
                        await IXRIVAN.DAL.Cache.GetInstance(this.ApplicationContext, 20000);
                        line = 26;
                    }

                    line = 30;
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc, $"Line:{line}");
                }
            });
            line = 35;
            var displayTime = DateTime.Now;
            line = 37;
            await cachTask;
            line = 38;
            if (!_Splash_Displayed)
            {
                // On the first display only, it waits again for as long as the cache task took, if
                // that was under five seconds. For example, a 2 s load adds a further 2 s.
                if (DateTime.Now.Subtract(displayTime).TotalSeconds < 5)
                {
                    await Task.Delay((int)DateTime.Now.Subtract(displayTime).TotalMilliseconds);
                }
            }
            line = 40;
            _Splash_Displayed = true;
            line = 41;
            await DisplayForm();
            line = 42;
        }
        /// <summary>
        /// Any result from the started activity closes the splash, whatever the code.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            using var _PM = new PerfMonitor(nameof(OnActivityResult), @"D:\Projects\hesabyar\Hesabyar\Activities\SplashActivity.cs");
            try
            {
                Toast.MakeText(this, "splash Ended", ToastLength.Long).Show();
                base.OnActivityResult(requestCode, resultCode, data);
                Finish();
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        private async Task DisplayForm()
        {
            using var _PM = new PerfMonitor(nameof(DisplayForm), @"D:\Projects\hesabyar\Hesabyar\Activities\SplashActivity.cs");
            var line = 0;
            try
            {
                line = 1;
                var cache = await DAL.Cache.GetInstance(ApplicationContext, 20000);
                line = 2;
                var count = 0;
                // Polls once a second while the cache exists but is not initialized. A null cache
                // counts as initialized. After more than 20 polls, a toast is shown on each
                // further poll.
                while (!(cache?.Initialized ?? true))
                {
                    await Task.Delay(1000);
                    if (count++ > 20)
                    {
                        Toast.MakeText(ApplicationContext, "cache not initialized yet!", ToastLength.Short).Show();
                    }
                }


                line = 41;
                if (UserAccBusiness.CurrentUser == null)
                {
                    line = 42;
                    // The token source is a shared static field, so cancelling it stops any
                    // earlier pending connection before a new one begins.
                    DAL.Cache._loginToken?.Cancel();
                    line = 50;
                    DAL.Cache._loginToken = new System.Threading.CancellationTokenSource();
                    line = 51;
                    var token = DAL.Cache._loginToken.Token;
                    line = 52;
                    await cache.Buffer.ConnectAsync(UserInfo.configs, token, await LocalSettingBusiness.GetDbGuidAsync(), 30000);

                    line = 53;
                    await Task.Delay(100, token);
                    line = 54;
                }

                // The ticket library shares the same cache instance.
                TicketLib.Classes.TicketLibCache.Cache = cache;
                line = 55;
                var inte = new Intent(this, typeof(MainActivity));
                line = 5;
                // Started on the UI thread because this continuation may run elsewhere. Request
                // code 20 brings control back to OnActivityResult.
                this.RunOnUiThread(() =>
                StartActivityForResult(inte, 20));
                line = 6;

            }
            catch (TaskCanceledException)
            {
                return;
            }
            catch (Exception hException)
            {
                WebErrorLog.ErrorLogInstance.StartLog(hException, $"Line:{line}");
            }
        }


        protected override void OnDestroy()
        {
            using var _PM = new PerfMonitor(nameof(OnDestroy), @"D:\Projects\hesabyar\Hesabyar\Activities\SplashActivity.cs");
            try
            {
                base.OnDestroy();
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }
    }
}
