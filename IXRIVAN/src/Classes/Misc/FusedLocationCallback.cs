/*
 * Receives fused location updates, drops them outside the current user's configured work windows,
 * and saves each location tagged with the activity stored in shared preferences. A batch is
 * handled only when IsWorkTime passes. When it fails, IsWorkTime finds the next window start, and
 * SetNextTime stops updates to this callback and sets an RTC wakeup alarm aimed at mAlarmReceiver
 * for that moment. The activity is read as an integer under "DetectedActivity" and copied to
 * "DetectedActivity_Previous" whenever the two differ.
 */
using System;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Locations;
using Android.App;
using Android.Gms.Location;
using Android.OS;
using EntityCache.Business.Accounting;
using IXRIVAN.DAL;
using IXRIVAN.Services;
using PacketParser.Entities;
using PacketParser;
using Application = Android.App.Application;

namespace IXRIVAN.Classes.Misc
{
    class FusedLocationCallback : LocationCallback
    {
        /// <summary>
        /// Set once in the constructor; SetNextTime uses it to get the location client and the
        /// alarm service.
        /// </summary>
        private Context context;
        /// <summary>
        /// Assigned only in SetNextTime, just before this callback is removed from it.
        /// </summary>
        private FusedLocationProviderClient fusedLocation;
        private CancellationTokenSource token = new CancellationTokenSource();
        public FusedLocationCallback(Context context)
        {
            using (var monitor = new PerfMonitor(".ctor"))
            {
                try
                {
                    this.context = context;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

        /// <summary>
        /// The work-time check runs first, so nothing is saved outside a window, and a failed check
        /// also reschedules through SetNextTime. The method is async void, so callers cannot await
        /// it, and exceptions end in the catch below.
        /// </summary>
        public override async void OnLocationResult(LocationResult result)
        {
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                if (!IsWorkTime())
                    return;

                if (result.Locations.Any())
                {
                    var prefs = Application.Context.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private);
                    // A missing key reads as 7, which GetActivity turns into UnknowActivity
                    // because it has no case for 7.
                    var currentActivity = GetActivity(prefs.GetInt("DetectedActivity", 7));
                    var prevActivity = GetActivity(prefs.GetInt("DetectedActivity_Previous", 7));
                    if (currentActivity != prevActivity)
                    {
                        var editor = prefs.Edit();
                        editor.PutInt("DetectedActivity_Previous", (int)currentActivity);
                        editor.Commit();
                    }
                    {
                        // Each location is awaited before the next one starts, so saves run one at
                        // a time, in the order received.
                        foreach (var item in result.Locations)
                        {
                            {
                                ret.AddReturnedValue(await item.SaveLocationAsync(default(CancellationToken), currentActivity));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.StartLog();
                ret.AddReturnedValue(ex);
            }
        }



        /// <summary>
        /// Returns true when the user has no windows or the check throws, so tracking is not
        /// blocked on error. Otherwise it returns false and schedules the next start.
        /// </summary>
        private bool IsWorkTime()
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var times = UserAccBusiness.CurrentUser.UserTime;
                    if (times == null || times.Count == 0)
                        return true;

                    // The date is fixed to 1900-01-01, so comparisons with the window bounds,
                    // which are full DateTime values, match on time of day only if those bounds
                    // carry the same date. Both comparisons are strict: with a window of
                    // 08:00–17:00, 17:00:00 is outside.
                    var now = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    foreach (var time in times)
                    {
                        if (now > time.Item1 && now < time.Item2)
                            return true;
                    }
                    // Sorting by start makes FirstOrDefault pick the nearest later start and makes
                    // times[0] the earliest start.
                    times = times.OrderBy(o => o.Item1).ToList();
                    var tuple = times.FirstOrDefault(x => x.Item1 > now);
                    // With windows 08:00–12:00 and 14:00–18:00, 12:30 finds 14:00 today, but 19:30
                    // finds nothing and falls through to 08:00 tomorrow. Seconds are always set to
                    // 0.
                    if (tuple == null)
                    {
                        var tomorrow = DateTime.Today.AddDays(1);
                        SetNextTime(new DateTime(tomorrow.Year, tomorrow.Month, tomorrow.Day, times[0].Item1.Hour, times[0].Item1.Minute, 0));
                    }
                    else
                    {
                        SetNextTime(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, tuple.Item1.Hour, tuple.Item1.Minute, 0));
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    return true;
                }
            }
        }


        private void SetNextTime(DateTime nexttime)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    // Converts the target to epoch milliseconds by adding the remaining span to
                    // the current Java clock, which is what RTC alarms expect.
                    var ts = nexttime - DateTime.Now;
                    var tm = Java.Lang.JavaSystem.CurrentTimeMillis() + (long)ts.TotalMilliseconds;

                    fusedLocation = LocationServices.GetFusedLocationProviderClient(context);
                    // Removing this callback stops further OnLocationResult calls until the alarm
                    // fires.
                    fusedLocation.RemoveLocationUpdates(this);

                    var manager = (AlarmManager)context.GetSystemService(Context.AlarmService);
                    var alarmIntent = new Intent(context, typeof(mAlarmReceiver));
                    // Request code 0 and flags 0, so each call builds the same broadcast for
                    // mAlarmReceiver.
                    var pendingIntent =
                        PendingIntent.GetBroadcast(context, 0, alarmIntent, 0);
                    // SetExactAndAllowWhileIdle lets the alarm fire during Doze on API 23 and up.
                    // SetExact is used on 21–22, and plain Set on older versions.
                    if ((int)Build.VERSION.SdkInt >= 23)
                        manager.SetExactAndAllowWhileIdle(AlarmType.RtcWakeup,
                            tm, pendingIntent);
                    else if ((int)Build.VERSION.SdkInt >= 21)
                        manager.SetExact(AlarmType.RtcWakeup, tm, pendingIntent);
                    else
                        manager.Set(AlarmType.RtcWakeup, tm, pendingIntent);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

        public override void OnLocationAvailability(LocationAvailability locationAvailability)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {

                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }


        /// <summary>
        /// Any value outside 1–6, including the default 7, maps to UnknowActivity.
        /// </summary>
        static EnGpsActivity GetActivity(int activity)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    switch (activity)
                    {
                        case 1: return EnGpsActivity.InVehicle;
                        case 2: return EnGpsActivity.OnBicycle;
                        case 3: return EnGpsActivity.OnFoot;
                        case 4: return EnGpsActivity.Still;
                        case 5: return EnGpsActivity.Walking;
                        case 6: return EnGpsActivity.Running;
                        default: return EnGpsActivity.UnknowActivity;
                    }
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    return EnGpsActivity.UnknowActivity;
                }
            }
        }

    }
}
