/*
 * On an in-app alarm broadcast, awaits starting the location service through DAL.Cache and logs
 * any failure.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using IXRIVAN.DAL;
using PacketParser.Entities;

namespace IXRIVAN.Services
{
    /// <summary>
    /// Not exported, so other apps cannot send this broadcast to it.
    /// </summary>
    [BroadcastReceiver(Name = "novinp.hesabyar.mAlarmReceiver", Enabled = true, Exported = false, Label = "mAlarmReceiver")]
    public class mAlarmReceiver : BroadcastReceiver
    {
        public async override void  OnReceive(Context context, Intent intent)
        {
            using PerfMonitor monitor = new PerfMonitor("OnReceive");
            try
            {
                await DAL.Cache.StartLocationService(context);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
