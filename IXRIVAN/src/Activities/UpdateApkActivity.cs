/*
 * Shows an update web page in a WebView and keeps LocationService bound while the screen is
 * visible. OnCreate sets the layout, waits on the cache, then loads the page with the installed
 * version appended. OnStart binds a fresh connection that OnStop unbinds. Errors in OnCreate are
 * only logged.
 */
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Runtime;
using EntityCache.Business.Accounting;
using IXRIVAN.DAL;
using Android.App;
using Android.Widget;
using IXRIVAN.Info;
using Android.Gms.Common;
using PacketParser.Entities;
using System;
using Android.Provider;
using AndroidX.Core.App;
using Android.Views;
using Android.Graphics;
using IXRIVAN.Services;
using Android.Webkit;
using IXRIVAN.Services.Misc;

namespace IXRIVAN.Activities
{
    /// <summary>
    /// Shows the vendor's update page in a WebView, and the query string passes the installed app
    /// version to it.
    /// </summary>
    [Activity(Label = "بروزرسانی نرم افزار", MainLauncher = false, Theme = "@style/AppTheme")]
    public class UpdateApkActivity : AppCompatActivity
    {
        private MyServiceConnection locationConnection;

        protected override void OnCreate(Bundle bundle)
        {
            using var __PM = new PerfMonitor(nameof(OnCreate), @"D:\Projects\hesabyar\Hesabyar\Activities\UpdateApkActivity.cs");
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.UpdateApkActivity);
                // The WebView lookup and the page load below run only after this call returns.
                DAL.Cache.AwaitForCache(this);
                // If the layout has no such view, FindViewById returns null, the next line throws,
                // and the exception is only logged.
                var wvAppDownload = FindViewById<WebView>(Resource.Id.wvAppDownload);
                // Turned on so that scripts on the loaded page can run.
                wvAppDownload.Settings.JavaScriptEnabled = true;
                wvAppDownload.LoadUrl("https://www.vendor.example/panel/androidapp.aspx?version=" + IXRIVAN.Info.Application.AppVersion.ToString());
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }
        protected override void OnStart()
        {
            base.OnStart();

            // Bound on start and unbound on stop, the same pairing the report screen uses.
            locationConnection = new MyServiceConnection() { };
            BindService(new Intent(this, typeof(LocationService)), locationConnection, Bind.AutoCreate);
        }
        protected override void OnStop()
        {
            base.OnStop();

            // Each unbind releases the connection that the matching OnStart created.
            if (locationConnection != null)
            {
                this.UnbindService(locationConnection);
            }
        }
    }
}
