/*
 * Service connection that only logs binding events and keeps no reference to the bound service.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Google.Android.Material.Snackbar;
using AndroidX.AppCompat.App;
using Android.Graphics;
using Android.Gms.Location;
using IXRIVAN.Parameters;

namespace IXRIVAN.Services.Misc
{
    class MyServiceConnection : Java.Lang.Object, IServiceConnection
    {
        static readonly string TAG = typeof(MyServiceConnection).FullName;
        
        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // The LocalBinder check only picks the log wording; the binder itself is not stored,
            // so its Service is never used here.
            bool flag = service is LocalBinder;
            string text = "onServiceConnected - ";
            Log.Debug(TAG, "OnServiceConnected " + name.ClassName);

            if (!flag)
            {
                text = text + " not bound to service " + name.ClassName;
            }
            else
            {
                text = text + " bound to service " + name.ClassName;
            }
            Log.Info(TAG, text);
        }

        /// <summary>
        /// Logs the disconnect only; nothing else is reset.
        /// </summary>
        public void OnServiceDisconnected(ComponentName name)
        {
            Log.Debug(TAG, "OnServiceDisconnected " + name.ClassName);
        }
    }
}
