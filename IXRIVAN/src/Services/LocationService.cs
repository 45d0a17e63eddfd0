/*
 * Runs an Android foreground service that requests fused location updates and activity-recognition
 * updates, but only while the user's GpsEnable setting, location permission, Google Play Services,
 * the GPS provider and the user's working-time periods all allow it. The lifecycle callbacks
 * (OnCreate, OnStartCommand, OnBind, OnRebind, OnUnbind, OnDestroy) decide when the foreground
 * notification is shown and route into InitializeLocationManager, which calls
 * RequestLocationUpdates. Outside working time, IsWorkTime schedules an exact alarm for the start
 * of the next period. The location client, activity client and callback are static, so every
 * instance of the service shares them. A null locationCallback marks "not subscribed" and lets
 * later callbacks retry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.Gms.Location;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using AndroidX.Core.Content;
using Android.Util;
using Android.Widget;
using AndroidX.Core.App;
using EntityCache;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using IXRIVAN.Activities;
using IXRIVAN.Classes.Misc;
using IXRIVAN.DAL;
using IXRIVAN.Parameters;
using PacketParser;
using PacketParser.Entities;
using PacketParser.EventArgs;

namespace IXRIVAN.Services
{
    [Service(Exported = false, Enabled = true, ForegroundServiceType = global::Android.Content.PM.ForegroundService.Location)]
    public class LocationService : Service
    {
        #region Fields

        /// <summary>
        /// Static so that OnStartCommand calls are serialized across all instances. Only
        /// OnStartCommand takes it, and its finally block always releases it.
        /// </summary>
        static SemaphoreSlim Semaphore = new SemaphoreSlim(1, 1);
        private static readonly string tag = "LocationService";

        /// <summary>
        /// The same id is used by StartForeground and by GetNotification's Notify, so a posted
        /// notification replaces the foreground one rather than adding a second.
        /// </summary>
        private static readonly int NotificationId = 12345678;
        private static readonly string ChannelId = "channel_01";
        private static readonly string Extra_StartedFromNotification = "Novinp.Hesabyar.started_from_notification";
        /// <summary>
        /// These three are static and shared across service instances. RequestLocationUpdates
        /// assigns them and OnDestroy releases them. locationCallback being null is the test
        /// OnStartCommand and checkGpsActive use to decide whether updates must be requested again.
        /// </summary>
        private static ActivityRecognitionClient client;
        static FusedLocationProviderClient fusedLocation;
        static FusedLocationCallback locationCallback = null;
        /// <summary>
        /// Set true by OnConfigurationChanged and cleared by OnBind and OnRebind. While it is true,
        /// OnUnbind does not promote the service back to the foreground.
        /// </summary>
        bool changingConfiguration = false;
        IBinder binder;
        NotificationManager notificationManager;
        /// <summary>
        /// Null means the setting has not been loaded yet. The GpsEnable getter fills it lazily,
        /// and Instance_OnLoginResponse overwrites it after a successful login.
        /// </summary>
        bool? isGpsEnable;
        LocationRequest locationRequest;
        /// <summary>
        /// True while a client is bound. OnStartCommand then skips StartForeground, because a bound
        /// service runs without the persistent notification.
        /// </summary>
        bool isBinded;
        LocationManager manager;

        #endregion Fields

        public override void OnDestroy()
        {
            // line is set to 1 just before RemoveLocationUpdates, so the catch block can tell a
            // failure there apart from failures elsewhere.
            int line = default;
            try
            {
                locationRequest?.Dispose();
                locationRequest = null;
                // The PendingIntent is built with the same target, request code 0 and
                // UpdateCurrent flag as GetActivityDetectionPendingIntent, so it matches the
                // registration being removed.
                client?.RemoveActivityUpdates(PendingIntent.GetService(this, 0, new Intent(this, typeof(ActivityRecognitionService)), PendingIntentFlags.UpdateCurrent));
                client?.Dispose();
                client = null;
                if (locationCallback != null)
                {
                    line = 1;
                    fusedLocation.RemoveLocationUpdates(locationCallback);
                }
                locationCallback?.Dispose();
                locationCallback = null;
                notificationManager?.Dispose();
                notificationManager = null;
                // Removes the login handler that OnStartCommand attached, but only while the
                // shared cache still exists and is not disposed.
                if (ClsCache.StaticCache != null && (!ClsCache.StaticCache?.IsDisposed ?? false))
                    ClsCache.StaticCache.Context.LoginExtention.OnLoginResponse -= Instance_OnLoginResponse;
                base.OnDestroy();
                line = 2;
                // fusedLocation is disposed only after base.OnDestroy. Its RemoveLocationUpdates
                // call above runs only when a callback was registered.
                fusedLocation?.Dispose();
                fusedLocation = null;
            }
            catch (Exception e)
            {
                // An exception raised while removing location updates, when line is still 1, is
                // swallowed without logging. Any other failure is logged.
                if (line != 1)
                    WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            Semaphore.Wait();
            var perf = new PacketParser.Entities.PerfMonitor($"{nameof(OnStartCommand)}",
                                                        "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            int line = default;
            try
            {
                // Two stop signals are honored: a persisted ServiceIsStoped preference, or a
                // CancelService extra on the intent. Either one ends the service with NotSticky,
                // so the system does not recreate it.
                bool cancel = GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private).GetBoolean("ServiceIsStoped", false);
                if ((intent?.GetBooleanExtra("CancelService", false) ?? false) || cancel)
                {
                    StopForeground(true);
                    StopSelf();

                    return StartCommandResult.NotSticky;
                }
                var cache = ClsCache.StaticCache;
                // If the shared cache is missing or disposed, the service stops without going to
                // the foreground.
                if (cache == null || cache.IsDisposed || (ClsCache.StaticCache?.IsDisposed ?? false))
                {
                    StopSelf();

                    return StartCommandResult.NotSticky;
                }
                if (ClsCache.StaticCache?.Context?.LoginExtention != null)
                {
                    // The handler is removed before it is added so that repeated start commands
                    // leave exactly one subscription instead of stacking duplicates.
                    ClsCache.StaticCache.Context.LoginExtention.OnLoginResponse -= Instance_OnLoginResponse;
                    ClsCache.StaticCache.Context.LoginExtention.OnLoginResponse += Instance_OnLoginResponse;
                }

                // Only an unbound service is promoted to the foreground. While a client is bound,
                // OnBind has already called StopForeground.
                if (!isBinded)
                    StartForeground(NotificationId, AppService());

                line = 4;
                // Updates are requested only when GPS tracking is enabled and no callback is
                // registered yet, so repeated starts do not create a second subscription.
                if (GpsEnable && locationCallback == null)
                {
                    line = 5;
                    Log.Info(tag, "Service started");
                    InitializeLocationManager();
                    line = 6;
                }
                line = 7;
                // Sticky lets the system restart the service after it is killed. The catch block
                // also returns Sticky, so an error does not end the service.
                return StartCommandResult.Sticky;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"Line:{line}");

                return StartCommandResult.Sticky;
            }
            finally
            {
                Semaphore.Release();
                perf.Dispose();
            }
        }

        /// <summary>
        /// Refreshes the cached GpsEnable flag after a successful login. Any other login result
        /// leaves the previous value in place.
        /// </summary>
        private async Task Instance_OnLoginResponse(object arg1, LoginResponseEventArgs arg2)
        {
            if (arg2.Status == EnLoginResult.Success)
            {
                // The user record is read 4 seconds after the success event. The result is stored
                // in isGpsEnable, and a null user becomes false, not null.
                await Task.Delay(4000);
                var user = await UserInformationBusiness.GetAsync();
                isGpsEnable = user?.GpsEnable ?? false;
            }
        }

        public override IBinder OnBind(Intent intent)
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(OnBind)}",
                                                        "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            int line = default;
            try
            {
                line = 1;
                // Here a null cache counts as disposed (?? true), so binding to a service with no
                // cache returns no binder and stops the service.
                if (ClsCache.StaticCache?.IsDisposed ?? true)
                {
                    line = 2;
                    StopSelf();
                    line = 3;
                    return null;
                }
                isBinded = true;
                line = 4;
                // While a client is bound, the foreground notification is removed. OnUnbind
                // restores it.
                StopForeground(true);
                line = 5;
                line = 6;
                if (!GpsEnable)
                {
                    // When GPS tracking is disabled, the client gets a null binder even though
                    // isBinded has already been set.
                    return null;
                }
                line = 7;
                checkGpsActive();
                line = 8;
                changingConfiguration = false;
                line = 9;
                // binder is the LocalBinder created in OnCreate.
                return binder;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"Line:{line}");

                return null;
            }
        }

        /// <summary>
        /// Starts location updates only if fine-location permission is granted, no callback is
        /// registered yet and tracking is enabled. This makes repeated calls from OnBind and
        /// OnRebind harmless.
        /// </summary>
        private void checkGpsActive()
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(checkGpsActive)}",
                                                        "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            try
            {
                if (HaveGpsPermission() && locationCallback == null && GpsEnable)
                {
                    InitializeLocationManager();
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        public override void OnRebind(Intent intent)
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(OnRebind)}",
                                            "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            try
            {
                Log.Info(tag, "in onRebind()");
                // Unlike OnBind, a null cache here does not count as disposed (?? false), so a
                // missing cache falls through to the rest of the method.
                if (ClsCache.StaticCache?.IsDisposed ?? false)
                {
                    StopSelf();

                    return;
                }
                isBinded = true;
                StopForeground(true);
                if (!GpsEnable)
                {
                    return;
                }
                checkGpsActive();
                changingConfiguration = false;
                base.OnRebind(intent);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        /// <summary>
        /// Checks only ACCESS_FINE_LOCATION. The notification builders and IsGpsOn all rely on this
        /// method.
        /// </summary>
        private bool HaveGpsPermission() => ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) == Permission.Granted;

        private bool IsGpsOn()
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(IsGpsOn)}",
                                                        "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            try
            {
                // Without permission, the method reports the provider as off and never queries
                // LocationManager.
                if (!HaveGpsPermission())
                {
                    return false;
                }
                if (manager == null)
                {
                    // The LocationManager is fetched once and cached in the field for later calls.
                    manager = (LocationManager)GetSystemService(LocationService);
                }
                // Checks only the GPS provider. Network-based location being available does not
                // make this return true.
                return manager.IsProviderEnabled(LocationManager.GpsProvider);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);

                return false;
            }
        }

        public override bool OnUnbind(Intent intent)
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(OnUnbind)}",
                                                        "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            try
            {
                // isBinded is cleared first, so a later OnStartCommand will promote the service to
                // the foreground again.
                isBinded = false;
                // As in OnBind, a null cache counts as disposed here.
                if (ClsCache.StaticCache?.IsDisposed ?? true)
                {
                    StopSelf();

                    return false;
                }
                // During a configuration change the client is expected to rebind, so the service
                // stays in the background instead of posting the foreground notification.
                if (!changingConfiguration)
                {
                    Log.Info(tag, "Starting foreground service");

                    StartForeground(NotificationId, AppService());
                }

                // Returning true asks Android to call OnRebind, rather than OnBind, the next time
                // a client binds.
                return true;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);

                return false;
            }
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(OnConfigurationChanged)}",
                                                        "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            int line = default;
            try
            {
                // As in OnRebind, a null cache does not stop the service here.
                if (ClsCache.StaticCache?.IsDisposed ?? false)
                {
                    StopSelf();

                    return;
                }
                // When tracking is disabled, the method returns before base.OnConfigurationChanged
                // runs and before the changingConfiguration flag is set.
                if (!GpsEnable)
                {
                    return;
                }
                line = 1;
                base.OnConfigurationChanged(newConfig);
                line = 2;
                // OnUnbind reads this flag to skip StartForeground. The next OnBind or OnRebind
                // clears it.
                changingConfiguration = true;
                line = 3;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"line:{line}");
            }
        }

        public bool GpsEnable
        {
            get
            {
                // The value is loaded once, after DAL.Cache.AwaitForCache has been called. If
                // UserInformationBusiness.Get returns null, isGpsEnable stays null, so this getter
                // returns false and tries the lookup again on the next access.
                if(!isGpsEnable.HasValue)
                {
                    DAL.Cache.AwaitForCache(this);
                    isGpsEnable = UserInformationBusiness.Get()?.GpsEnable;
                }
                return isGpsEnable.GetValueOrDefault();
            }
        }

        public override void OnCreate()
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(OnCreate)}",
                                                        "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            int line = default;
            try
            {
                line = 1;
                base.OnCreate();
                // The binder is created before the cache and Play Services checks, so it exists
                // even when the service goes on to stop itself.
                binder = new LocalBinder(this);
                line = 2;
                if (ClsCache.StaticCache == null || (ClsCache.StaticCache?.IsDisposed ?? false))
                {
                    line = 3;
                    StopSelf();
                    line = 4;
                    return;
                }
                line = 5;

                // The Play Services check runs only when tracking is enabled.
                // IsGooglePlayServicesInstalled also returns false when tracking is disabled, so a
                // service with tracking disabled is not stopped by this branch.
                if (GpsEnable && !IsGooglePlayServicesInstalled())
                {
                    line = 6;
                    StopSelf();
                    line = 7;

                    return;
                }
                line = 8;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"Line:{line}");
            }
        }

        /// <summary>
        /// Creates the notification channel with ChannelId at the given importance. Before API 26
        /// it does nothing except fetch the manager.
        /// </summary>
        private void CreateNotifyChanel(NotificationImportance importance)
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(CreateNotifyChanel)}",
                                                "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            try
            {
                NotificationManager notificationManager = (NotificationManager)GetSystemService(NotificationService);
                // Notification channels exist only from API 26 (Oreo) onward.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    string name = GetString(Resource.String.LocationService);
                    var mChannel = new NotificationChannel(ChannelId, name, importance);
                    notificationManager.CreateNotificationChannel(mChannel);
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        private void InitializeLocationManager()
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(InitializeLocationManager)}",
                                                        "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            try
            {
                if (ClsCache.StaticCache?.IsDisposed ?? false)
                {
                    StopSelf();
                    return;
                }
                if (!GpsEnable)
                {
                    return;
                }
                // All five conditions are evaluated before the decision. IsWorkTime has a side
                // effect: outside working time it schedules an alarm for the next period.
                bool isGoolgePlay = IsGooglePlayServicesInstalled();
                bool workTime = IsWorkTime();
                bool gpsPermission = HaveGpsPermission();
                bool isGpsOn = IsGpsOn();
                if (GpsEnable && isGoolgePlay && gpsPermission && workTime && isGpsOn)
                {
                    // Location updates use a 30000 ms interval, so RequestLocationUpdates sets the
                    // fastest interval to 10000 ms (30000 / 3). Activity updates are requested
                    // every 120000 ms, using the client that RequestLocationUpdates has just
                    // assigned.
                    RequestLocationUpdates(30000);
                    client.RequestActivityUpdates(120000, GetActivityDetectionPendingIntent());
                }
                else if (!isGoolgePlay)
                {
                    // The toast is shown only when Play Services is missing. Every other failed
                    // condition returns silently.
                    Toast.MakeText(this, Resource.String.play_services_notinstalled, ToastLength.Long).Show();
                }
                // Outside working time, the shared static clients are cleared without being
                // disposed, independently of the branch above.
                if (!workTime)
                {
                    fusedLocation = null;
                    client = null;
                }

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                // Clearing the callback after a failure lets a later OnStartCommand or
                // checkGpsActive call try to subscribe again.
                locationCallback = null;
            }
        }

        /// <summary>
        /// Returns true when the current time of day lies strictly inside one of the user's
        /// periods, or when no periods are defined. Otherwise it schedules an alarm for the next
        /// period start and returns false.
        /// </summary>
        private bool IsWorkTime()
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(IsWorkTime)}",
                                                        "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            int line = default;
            try
            {
                var list = UserAccBusiness.CurrentUser?.UserTime;
                line = 1;
                if (list == null || list.Count == 0)
                {
                    return true;
                }
                line = 2;
                // Today's hour, minute and second are placed on 1970-01-01 so they can be compared
                // with the period bounds.
                var date = new DateTime(1970, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                line = 3;
                foreach (var item in list)
                {
                    // The comparison is strict, so a moment exactly on a period's start or end
                    // counts as outside it.
                    if (date > item.Item1 && date < item.Item2)
                    {
                        return true;
                    }
                }
                line = 4;
                // Example: with periods 08:00–12:00 and 14:00–18:00, at 13:00 the first period
                // after sorting whose start is later than now is 14:00, so the alarm is set for
                // 14:00 today. At 19:00 no period starts later, so the branch below sets 08:00
                // tomorrow.
                var sortedPeriods = list?.OrderBy(o => o.Item1).ToList();
                line = 5;
                var nextItem = sortedPeriods.FirstOrDefault(x => x.Item1 > date);
                line = 6;
                if (nextItem == null)
                {
                    line = 7;
                    // No period starts later today, so the alarm is set for tomorrow at the
                    // earliest start time. sortedPeriods[0] is that earliest
                    // period.
                    SetNextTime(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, sortedPeriods[0].Item1.Hour, sortedPeriods[0].Item1.Minute, 0).AddDays(1));
                }
                else
                {
                    line = 8;
                    // Seconds are dropped, so the alarm fires at the period start's hour and
                    // minute.
                    SetNextTime(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, nextItem.Item1.Hour, nextItem.Item1.Minute, 0));
                }

                return false;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"Line Error:{line}");

                // On error this returns true, which treats the user as inside working time.
                return true;
            }

        }

        /// <summary>
        /// Schedules a wakeup alarm that broadcasts to mAlarmReceiver at the given local time.
        /// </summary>
        private void SetNextTime(DateTime nexttime)
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(SetNextTime)}",
                                                        "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            try
            {
                // The remaining delay is added to the current epoch milliseconds to get the
                // absolute wall-clock time that RTC alarms expect. Example: with nexttime 30
                // minutes ahead, 1,800,000 ms is added to the current time in milliseconds.
                long millisec = (long)(nexttime - DateTime.Now).TotalMilliseconds;
                millisec += Java.Util.Calendar.GetInstance(Java.Util.TimeZone.Default).TimeInMillis;
                AlarmManager alarmManager = (AlarmManager)GetSystemService(AlarmService);
                Intent intent = new Intent(this, typeof(mAlarmReceiver));
                // Request code 0 with the same intent yields the same PendingIntent each time, so
                // AlarmManager replaces any previously scheduled alarm for it instead of adding
                // another.
                var pIntent = PendingIntent.GetBroadcast(this, 0, intent, 0);
                // From API 23 the alarm can fire exactly even in Doze. From API 21 the alarm is
                // exact. On older versions the plain Set call is used.
                if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.M)
                {
                    alarmManager.SetExactAndAllowWhileIdle(AlarmType.RtcWakeup, millisec, pIntent);
                }
                else if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                {
                    alarmManager.SetExact(AlarmType.RtcWakeup, millisec, pIntent);
                }
                else
                {
                    alarmManager.Set(AlarmType.RtcWakeup, millisec, pIntent);
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        public void RequestLocationUpdates(int interval)
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(RequestLocationUpdates)}",
                                                        "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            try
            {
                if (!GpsEnable)
                {
                    return;
                }
                // The fastest interval is one third of the requested interval. For example, 30000
                // gives 10000 ms.
                locationRequest = new LocationRequest().SetPriority(100)
                            .SetInterval(interval)
                            .SetFastestInterval(interval / 3);
                // A new callback, activity client and fused client are created on each call,
                // replacing the static instances. Callbacks are delivered on the main looper.
                locationCallback = new FusedLocationCallback(this);
                client = ActivityRecognition.GetClient(this);
                fusedLocation = LocationServices.GetFusedLocationProviderClient(this);
                fusedLocation.RequestLocationUpdates(locationRequest, locationCallback, MainLooper);
            }
            catch (Java.Lang.SecurityException e)
            {
                // A SecurityException is raised when location permission is missing at request
                // time. The callback is reset, so the service counts as not subscribed.
                WebErrorLog.ErrorLogInstance.StartLog(e, " Doesn't have permission to request gps");
                locationCallback = null;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                locationCallback = null;
            }
        }

        private bool IsGooglePlayServicesInstalled()
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(IsGooglePlayServicesInstalled)}",
                                                        "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            try
            {
                // When tracking is disabled, this reports Play Services as unavailable without
                // querying it.
                if (!GpsEnable)
                {
                    return false;
                }
                int queryResult = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
                if (queryResult == ConnectionResult.Success)
                {
                    Log.Info("MainActivity", "Google Play Services is installed on this device.");

                    return true;
                }
                // Errors the user can resolve are logged with their description. Other error codes
                // return false without logging.
                if (GoogleApiAvailability.Instance.IsUserResolvableError(queryResult))
                {
                    string errorString = GoogleApiAvailability.Instance.GetErrorString(queryResult);
                    Log.Error("MainActivity", "There is a problem with Google Play Services on this device: {0} - {1}",
                              queryResult, errorString);
                }

                return false;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);

                return false;
            }
        }

        private PendingIntent GetActivityDetectionPendingIntent()
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(GetActivityDetectionPendingIntent)}",
                                                            "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            try
            {
                if (!GpsEnable)
                {
                    return null;
                }
                // The intent targets ActivityRecognitionService with request code 0 and
                // UpdateCurrent, the same values OnDestroy uses to remove the activity updates.
                var intent = new Intent(this, typeof(ActivityRecognitionService));

                return PendingIntent.GetService(this, 0, intent, PendingIntentFlags.UpdateCurrent);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);

                return null;
            }
        }

        /// <summary>
        /// Builds the ongoing foreground notification. Its content opens MainActivity, and its
        /// action broadcasts StopService to StopServiceReceiver. If anything throws, a minimal
        /// notification is returned, so StartForeground always receives one.
        /// </summary>
        private Notification AppService()
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(AppService)}",
                                        "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            try
            {
                Intent notificationIntent = new Intent(this, typeof(MainActivity));
                notificationIntent.PutExtra(Extra_StartedFromNotification, true);
                // Request codes 150, 151 and 103 keep these PendingIntents apart. The settings
                // intent below also uses 150, but it targets an action rather than a component, so
                // it does not collide with this one.
                var contentIntent = PendingIntent.GetActivity(this, 150, notificationIntent, PendingIntentFlags.UpdateCurrent);
                Intent intent = new Intent(this, typeof(StopServiceReceiver));
                intent.SetAction("StopService");
                notificationIntent.PutExtra(Extra_StartedFromNotification, true);
                var p_intent = PendingIntent.GetBroadcast(this, 151, intent, PendingIntentFlags.UpdateCurrent);
                string text = GetNotifyMessage();
                // The builder first uses NotificationParameters.TelvebexChannel. On API 26 and
                // later, SetChannelId further down replaces it with ChannelId.
                var builder = new NotificationCompat.Builder(this, NotificationParameters.TelvebexChannel)
                        .SetContentTitle("سرویس حسابیار")
                        .SetOngoing(true)
                        .SetPriority(NotificationCompat.PriorityHigh)
                        .SetSmallIcon(Resource.Drawable.ic_stat_notify_sync)
                        .SetContentIntent(contentIntent)
                        .SetStyle(new NotificationCompat.BigTextStyle().BigText(text))
                        .AddAction(17301533, "خروج", p_intent);
                // Inside working time, a missing permission adds an action that reopens
                // MainActivity with the LocationRequst extra. If permission is granted but GPS is
                // off, an action that opens the location source settings is added instead. Each
                // IsWorkTime call here may also schedule the next-period alarm.
                if (IsWorkTime() && !HaveGpsPermission())
                {
                    builder.SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Mipmap.key));
                    Intent notintent = new Intent(this, typeof(MainActivity));
                    notintent.PutExtra("LocationRequst", true);
                    var notIntent = PendingIntent.GetActivity(this, 103, notintent, PendingIntentFlags.UpdateCurrent);
                    builder.AddAction(Resource.Mipmap.key, "مجوز موقعیت مکانی", notIntent);
                }
                else if (IsWorkTime() && !IsGpsOn())
                {
                    builder.SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Mipmap.key));
                    Intent intentGps = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);
                    var gpsIntent = PendingIntent.GetActivity(this, 150, intentGps, PendingIntentFlags.UpdateCurrent);
                    builder.AddAction(Resource.Mipmap.key, "روشن", gpsIntent);
                }
                builder.SetTicker("هشدار");
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    // The channel is always created with High importance here, unlike
                    // GetNotification, which uses High only when an action is added.
                    CreateNotifyChanel(NotificationImportance.High);
                    builder.SetChannelId(ChannelId);
                }
                return builder.Build();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);

                return new Notification(Resource.Drawable.ic_stat_notify_sync, "حسابیار");
            }
        }

        /// <summary>
        /// Rebuilds the notification text and posts it under NotificationId, replacing the
        /// foreground notification. It waits for the cache first and does nothing when tracking is
        /// disabled.
        /// </summary>
        async Task GetNotification()
        {
            using var monitor = new PacketParser.Entities.PerfMonitor($"{nameof(GetNotification)}",
                                        "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            int line = default;
            try
            {
                line = 1;
                // This waits on DAL.Cache.GetInstance with the value 20000 before GpsEnable is
                // read.
                await DAL.Cache.GetInstance(this, 20000);
                line = 2;
                if (!GpsEnable)
                {
                    return;
                }
                line = 3;
                string text = GetNotifyMessage();
                line = 4;
                // Starts at Default and is raised to High only when a permission or GPS action is
                // added. It is then passed to CreateNotifyChanel.
                NotificationImportance priority = NotificationImportance.Default;
                line = 5;
                Intent notificationIntent = new Intent(this, typeof(MainActivity));
                line = 6;
                notificationIntent.PutExtra(Extra_StartedFromNotification, true);
                line = 7;
                var contentIntent = PendingIntent.GetActivity(this, 150, notificationIntent, PendingIntentFlags.UpdateCurrent);
                line = 8;
                // Unlike AppService, this notification has no exit action.
                var builder = new NotificationCompat.Builder(this, NotificationParameters.TelvebexChannel)
                        .SetContentTitle("سرویس حسابیار")
                        .SetOngoing(true)
                        .SetPriority(NotificationCompat.PriorityHigh)
                        .SetSmallIcon(Resource.Drawable.ic_stat_notify_sync)
                        .SetStyle(new NotificationCompat.BigTextStyle().BigText(text))
                        .SetContentIntent(contentIntent);
                line = 9;
                if (IsWorkTime() && !HaveGpsPermission())
                {
                    line = 10;
                    builder.SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Mipmap.key));
                    line = 11;
                    Intent notintent = new Intent(this, typeof(MainActivity));
                    line = 12;
                    notintent.PutExtra("LocationRequst", true);
                    line = 13;
                    var notIntent = PendingIntent.GetActivity(this, 103, notintent, PendingIntentFlags.UpdateCurrent);
                    line = 14;
                    builder.AddAction(Resource.Mipmap.key, "مجوز موقعیت مکانی", notIntent);
                    line = 15;
                    priority = NotificationImportance.High;
                    line = 16;
                }
                else if (IsWorkTime() && !IsGpsOn())
                {
                    line = 17;
                    builder.SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Mipmap.key));
                    line = 18;
                    Intent intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);
                    line = 19;
                    var gpsIntent = PendingIntent.GetActivity(this, 150, intent, PendingIntentFlags.UpdateCurrent);
                    line = 20;
                    builder.AddAction(Resource.Mipmap.key, "روشن", gpsIntent);
                    line = 21;
                    priority = NotificationImportance.High;
                    line = 22;
                }
                line = 23;
                builder.SetTicker("هشدار");
                line = 24;
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    line = 25;
                    CreateNotifyChanel(priority);
                    line = 26;
                    builder.SetChannelId(ChannelId);
                    line = 27;
                }
                line = 28;
                var notification = builder.Build();
                line = 29;
                if (notificationManager == null)
                {
                    line = 30;
                    // The manager is fetched from the application context once and cached in the
                    // field for later posts.
                    notificationManager = Application.Context.GetSystemService(NotificationService) as NotificationManager;
                }
                line = 31;
                notificationManager.Notify(NotificationId, notification);
                line = 32;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"Line:{line}");
            }
        }

        /// <summary>
        /// Picks the notification text in a fixed order: missing permission while tracking is
        /// enabled; inside a work period with GPS off; inside a period with GPS on; otherwise
        /// outside all periods, with the next activation time. It returns an empty string on error.
        /// </summary>
        private string GetNotifyMessage()
        {
            using var perf = new PacketParser.Entities.PerfMonitor($"{nameof(GetNotifyMessage)}",
                                                        "D:\\Projects\\hesabyar\\Hesabyar\\Services\\LocationService.cs");
            try
            {
                string message = "";
                if (GpsEnable && !HaveGpsPermission())
                {
                    message = "مجوز دسترسی به موقعیت مکانی برای برنامه صادر نشده است";

                    return message;
                }
                var list = UserAccBusiness.CurrentUser?.UserTime;
                // Today's time of day is placed on 1900-01-01 for the period comparison.
                // IsWorkTime uses 1970-01-01 for the same purpose.
                var date = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                bool yes = false;
                // An empty or null list counts as always inside working time, matching IsWorkTime.
                if (list == null || list.Count == 0)
                {
                    yes = true;
                }
                else
                {
                    // The loop does not stop early, but any single matching period is enough to
                    // set yes.
                    foreach (var item in list)
                    {
                        if (date > item.Item1 && date < item.Item2)
                        {
                            yes = true;
                        }
                    }
                }
                if (yes && !IsGpsOn())
                {
                    message = "شما در بازه زمانی کاری هستید لطفا موقعیت مکانی خود را فعال نمایید";

                    return message;
                }
                else if (yes)
                {
                    message = "ثبت موقعیت: فعال";
                }
                else
                {
                    // This takes the first period in list order whose start is later than now. The
                    // list is not sorted here, unlike in IsWorkTime.
                    var nextTime = list?.FirstOrDefault(w => w.Item1 > date);
                    if (nextTime == null)
                    {
                        message = "ثبت موقعیت: غیرفعال.\r\n";

                        // This branch runs only with a non-empty list, so list[0] exists. Its
                        // start time, moved to tomorrow, is shown as a converted date plus HH:mm.
                        DateTime nextActivation = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                                        list[0].Item1.Hour, list[0].Item1.Minute, list[0].Item1.Second).AddDays(1);

                        message += "زمان فعال سازی بعدی:" + Calendar.MiladiToShamsi(nextActivation) + " " + nextActivation.ToString("HH:mm");
                    }
                    else
                    {
                        message = "ثبت موقعیت: غیرفعال.\r\n";

                        // When a later period exists, only its start time is shown, because it
                        // falls today.
                        message += $"زمان فعال سازی بعدی:{nextTime.Item1.ToString("HH:mm")}";
                    }

                }

                return message;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);

                return "";
            }
        }
    }
}
