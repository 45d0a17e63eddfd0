/*
 * Handles the in-app stop request: records in preferences that the service is stopped, then starts
 * LocationService with a CancelService extra.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using PacketParser.Entities;

namespace IXRIVAN.Services
{
    /// <summary>
    /// Not exported, so only broadcasts from this app reach it.
    /// </summary>
    [BroadcastReceiver(Name = "novinp.hesabyar.stopServiceReceiver", Enabled = true, Exported = false, Label = "stopServiceReceiver")]
    public class StopServiceReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            using PerfMonitor monitor = new PerfMonitor("OnReceive");
            try
            {
                var prefs = context.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private);
                var prefEditor = prefs.Edit();
                prefEditor.PutBoolean("ServiceIsStoped", true);
                // Commit writes synchronously, so the flag is already saved before the cancel
                // intent is sent to the service.
                prefEditor.Commit();

                Intent locationServiceIntent = new Intent(context, typeof(LocationService));
                locationServiceIntent.PutExtra("CancelService", true);
                context.StartService(locationServiceIntent);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
