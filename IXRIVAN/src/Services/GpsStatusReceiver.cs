/*
 * Reacts to location-provider broadcasts by clearing one notification and then awaiting
 * DAL.Cache.ResetService with the context it received.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using IXRIVAN.DAL;
using PacketParser.Entities;

namespace IXRIVAN.Services
{
    /// <summary>
    /// Runs whenever location providers change, so turning GPS on or off restarts the service.
    /// </summary>
    [BroadcastReceiver(Name = "novinp.hesabyar.gpsStatusReceiver", Enabled = true, Exported = true, Label = "gpsStatusReceiver")]
    [IntentFilter(new[] { "android.location.PROVIDERS_CHANGED" }, AutoVerify = true, Categories = new[] { Intent.CategoryDefault })]
    public class GpsStatusReceiver : BroadcastReceiver
    {
        // Because OnReceive is async void, it returns to the system at the first await, so the
        // reset may still be running after the broadcast counts as handled, and any failure
        // reaches only the catch below.
        public async override void  OnReceive(Context context, Intent intent)
        {
            using PerfMonitor monitor = new PerfMonitor("OnReceive");
            try
            {
                // The null-conditional call means a missing notification manager only skips the
                // cancel; the reset still runs.
                var notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                // Cancels notification id 10 before the reset.
                notificationManager?.Cancel(10);
                var ex = new Bundle();
                ex.PutBoolean("FromGpsState", true);
                await DAL.Cache.ResetService(context);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            
        }
    }
}
