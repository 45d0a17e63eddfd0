/*
 * Runs on boot-completed and quickboot broadcasts and starts the location service again, but only
 * when exactly one remembered login exists and it is marked as checked.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Gms.Location;
using IXRIVAN.DAL;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Classes.ViewModels;
using PacketParser.Entities;

namespace IXRIVAN.Services
{
    [BroadcastReceiver(Name = "novinp.hesabyar.bootReceiver", Enabled = true, Exported = true, Label = "bootReceiver")]
    [IntentFilter(new[] { Intent.ActionBootCompleted, Intent.ActionQuickbootPoweron }, AutoVerify = true, Categories = new[] { Intent.CategoryDefault })]
    public class BootReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                var logs = LoginRememberModel.Instance.Logins;
                // With no saved logins, several of them, or a single unchecked one, nothing is
                // started.
                if (logs?.Count == 1)
                    if (logs?.FirstOrDefault()?.IsChecked == true)
                        DAL.Cache.StartLocationService(context);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
