/*
 * Keeps one shared ClsCache in a static field and wraps it in helpers that wait for it with a time
 * limit, reconnect it, tear it down, and start or stop LocationService. GetInstance races
 * GetInstance_ against a delay and gives null on timeout, so every caller has to handle a null
 * cache. SoftReset cancels the previous login token before it reconnects, so an earlier reconnect
 * still in progress is told to stop. ResetAsync and Dispose both clear the instance field. The
 * serviceStarted flag lets StartLocationService send its start intent only once, until
 * ResetService or StopLocationService clears the flag. Failures are logged and not thrown.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using EntityCache;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using IXRIVAN.Activities;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Classes.ViewModels;
using IXRIVAN.Info;
using IXRIVAN.Services;
using Nito.AsyncEx;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN.DAL
{
    internal partial class Cache
    {

        /// <summary>
        /// Token for the most recent reconnect. SoftReset replaces it each time and Dispose sets it
        /// to null, so every use goes through ?. to cope with null.
        /// </summary>
        public static CancellationTokenSource _loginToken = new CancellationTokenSource();
        /// <summary>
        /// The shared cache object. ResetAsync and Dispose dispose it and set this field back to
        /// null.
        /// </summary>
        private static ClsCache instance = null;

        private static readonly SemaphoreSlim getSem = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Set to true as soon as StartLocationService goes past its guard. ResetService and
        /// StopLocationService clear it.
        /// </summary>
        private static bool serviceStarted = false;
        /// <summary>
        /// Reconnects the existing cache without rebuilding it. It first copies UserInfo.Ime into
        /// every config, then calls ConnectAsync with the stored database guid. A null context, or
        /// a cache with no configs, returns without reconnecting. In the second case the token has
        /// already been replaced by then.
        /// </summary>
        public static async Task SoftReset(Context context)
        {
            using var monitor = new PerfMonitor();
            try
            {
                if (context == null)
                {
                    return;
                }

                // The old source is cancelled before it is replaced, so any reconnect still
                // running from an earlier call sees its token cancelled.
                _loginToken?.Cancel();
                _loginToken = new CancellationTokenSource();
                var token = _loginToken.Token;

                var cache = await GetInstance(context);
                if (cache?.Buffer?.Configs != null)
                {
                    foreach (var s in cache.Buffer.Configs)
                    {
                        s.AndroidIme = UserInfo.Ime ;
                    }
                }
                else
                {
                    return;
                }

                // Another SoftReset may have started while GetInstance was awaited. In that case
                // this token is already cancelled, and the throw ends this call quietly through
                // the OperationCanceledException catch.
                token.ThrowIfCancellationRequested();
                await cache.Buffer.ConnectAsync(null, cancellationToken: token, dbGuid: await LocalSettingBusiness.GetDbGuidAsync());
            }
            catch (System.OperationCanceledException)
            {
                // ignored
            }
            catch (Exception e)
            {
                e.StartLog();
            }
        }

        /// <summary>
        /// آماده سازی کش نقش ذخیره اولیه در داخل شی
        /// </summary>
        public static void AwaitForCache(Activity activity)
        {
            try
            {
                // AsyncContext.Run blocks the calling thread until GetInstance finishes or its
                // default 20-second delay runs out. The progress dialog stays up for that whole
                // time.
                Classes.Misc.ProgressDialog.ShowProgress(activity);
                AsyncContext.Run(() => GetInstance(activity));
                Classes.Misc.ProgressDialog.DismissDialog();
            }
            catch (Exception e)
            {
                e.StartLog();
            }
        }

        /// <summary>
        /// آماده سازی کش نقش ذخیره اولیه در داخل شی
        /// </summary>
        public static void AwaitForCache(Context context)
        {
            try
            {
                // The same blocking wait as the Activity overload, but without a progress dialog.
                AsyncContext.Run(() => GetInstance(context));
            }
            catch (Exception e)
            {
                e.StartLog();
            }
        }

        /// <summary>
        /// Performs a full logout. It hard-resets the cache, clears the remembered-login state,
        /// disposes and drops the instance, and stops the location service. It then clears the
        /// splash flag and finishes the activity with Result.Ok.
        /// </summary>
        public static async Task ResetAsync(Activity context)
        {
            using var monitor = new PerfMonitor();
            try
            {
                (await GetInstance(context))?.HardReset();
                LoginRememberModel.Instance.Reset();
                instance?.Dispose();
                instance = null;
                StopLocationService(context);
                SplashActivity._Splash_Displayed = false;
                // This is checked after Reset(), so only the entries that survive the reset decide
                // whether the database manager opens with StayInActivity set.
                if (LoginRememberModel.Instance.Logins.Count > 0)
                {
                    var intent = new Intent(context, typeof(DatabaseManagerActivity));
                    intent.PutExtra("StayInActivity", true);
                    context.StartActivity(intent);
                }
                context.SetResult(Result.Ok);
                context.Finish();
            }
            catch (Exception e)
            {
                e.StartLog();
            }
        }

        /// <summary>
        /// Dispose cache instance
        /// </summary>
        public static void Dispose()
        {
            using var p = new PerfMonitor();
            try
            {
                // IsDisposed == false is false when instance is null, so a missing or already
                // disposed cache skips the disposal and the token cancel. GC.Collect runs in every
                // case.
                if (instance?.IsDisposed == false)
                {
                    instance?.Dispose();
                    instance = null;
                    _loginToken?.Cancel();
                    _loginToken = null;
                }
                GC.Collect();
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        /// <summary>
        /// Return the current cache instance
        /// </summary>
        public static async Task<ClsCache> GetInstance(Context context, int delay = 20000)
        {
            try
            {
                // With the default 20000 ms, if GetInstance_ has not finished within 20 seconds
                // the method returns null, while GetInstance_ keeps running. If t2 faulted,
                // t2.Result throws an AggregateException, which is logged, and null is returned.
                var t1 = Task.Delay(delay);
                var t2 = GetInstance_(context);
                return await Task.WhenAny(t1, t2) == t1 ? null : t2.Result;
            }
            catch (Exception e)
            {
                e.StartLog();
                return null;
            }
        }
        
        public static async Task ResetService(Context context, bool startFromService = false,Bundle bundle = null)
        {
            using var monitor = new PerfMonitor();
            try
            {

                // Clearing the flag first makes StartLocationService send a fresh intent even if
                // the service was started before.
                serviceStarted = false;
                await StartLocationService(context, startFromService,bundle);
            }
            catch (Exception e)
            {
                e.StartLog();
            }
        }
        public static async Task StartLocationService(Context context,  bool startFromService = false,Bundle bundle = null)
        {
            using var monitor = new PerfMonitor();
            try
            {
                if (serviceStarted)
                {
                    return;
                }

                // The flag is set before the await, so a second call made during the cache wait
                // returns at once. The service is still started even if GetInstance comes back
                // null.
                serviceStarted = true;
                await GetInstance(context);
                var intent = new Intent(context, typeof(LocationService));
                if(bundle != null)
                    intent.PutExtras(bundle);
                intent.PutExtra("FromReceiver", startFromService);
                // A foreground start is used only when the call comes from the service path and
                // the device is on API 26 (O) or later. Every other case uses a plain
                // StartService.
                if (startFromService && Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
                {
                    context.StartForegroundService(intent);
                }
                else
                {
                    context.StartService(intent);
                }
            }
            catch (Exception e)
            {
                e.StartLog();
            }
        }
        internal static void StopLocationService(Activity context)
        {
            using var monitor = new PerfMonitor();
            try
            {
                serviceStarted = false;
                var serviceToStop = new Intent(context, typeof(LocationService));
                // The service is first started with CancelService set to true, so this extra
                // reaches it before StopService is called.
                serviceToStop.PutExtra("CancelService", true);
                context.StartService(serviceToStop);
                context.StopService(serviceToStop);
            }
            catch (Exception e)
            {
                e.StartLog();
            }
        }
    }
}
