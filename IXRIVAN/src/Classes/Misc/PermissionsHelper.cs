/*
 * Each method checks one runtime permission: network state, phone state, location, camera or
 * external storage writing. When the permission is missing, the method shows a non-cancelable
 * alert whose confirm button dismisses it and asks the system for that permission under the
 * caller's request code. Every method returns true only when the permission is already granted. It
 * returns false both while a request is pending and after logging an exception, so the caller
 * learns the real outcome from its permission result callback for that request code. The location
 * check runs without a PerfMonitor scope, unlike the others.
 */
using Android.OS;
using PacketParser;
using PacketParser.Entities;
using System;
using Android;
using Android.App;
using AndroidX.Core.Content;
using Android.Content;
using Android.Widget;
using AndroidX.Core.App;

namespace IXRIVAN.Classes.Misc
{
    public class PermissionsHelper
    {
        /// <summary>
        /// Checks only AccessNetworkState and returns true at once when it is granted. Otherwise
        /// the prompt goes to the UI thread, and false comes back before the user has answered.
        /// </summary>
        public static bool CheckWifiStatePermission(Activity activity, int requestCode)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    if (ContextCompat.CheckSelfPermission(activity, Manifest.Permission.AccessNetworkState) != Android.Content.PM.Permission.Granted)
                    {
                        // Dialogs must be built and shown on the UI thread. When this is already
                        // the UI thread, RunOnUiThread runs the action before the method returns.
                        activity.RunOnUiThread(new Action(() =>
                        {
                            // Starts as null so the confirm handler can capture the variable.
                            // Create assigns it before Show, so whenever the button is pressed the
                            // handler dismisses the shown alert.
                            AlertDialog dialog = null;
                            var builder = new AlertDialog.Builder(activity, Resource.Style.Theme_AppCompat_Light_Dialog_Alert)
                                 .SetTitle("پیغام سیستم")
                                 .SetMessage("برنامه برای ادامه به کار نیاز به دسترسی وضعیت وای فای دارد.")
                                 .SetPositiveButton("تایید", (o, args) =>
                                 {
                                     dialog.Dismiss();
                                     // The user's answer arrives later in the activity's
                                     // permission result callback under requestCode, not through
                                     // this method's return value.
                                     ActivityCompat.RequestPermissions(activity, new[] { Manifest.Permission.AccessNetworkState }, requestCode);
                                 })
                                  .SetCancelable(false);
                            dialog = builder.Create();
                            dialog.Show();
                        }));
                        // The return does not wait for the dialog. A caller that gets false has to
                        // resume its work from the result callback once the grant arrives.
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are logged and reported as not granted, which the caller cannot
                    // tell apart from a request that is still pending.
                    WebErrorLog.ErrorLogInstance.StartLog(e); return false;
                }
            }
        }
        /// <summary>
        /// Same flow for ReadPhoneState: returns true only when it is already granted, otherwise
        /// shows the prompt and returns false.
        /// </summary>
        public static bool CheckReadPhoneStatePermission(Activity activity, int requestCode)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    if (ContextCompat.CheckSelfPermission(activity, Manifest.Permission.ReadPhoneState) != Android.Content.PM.Permission.Granted)
                    {
                        activity.RunOnUiThread(new Action(() =>
                        {
                            AlertDialog dialog = null;
                            var builder = new AlertDialog.Builder(activity, Resource.Style.Theme_AppCompat_Light_Dialog_Alert)
                                 .SetTitle("پیغام سیستم")
                                 .SetMessage("برنامه برای ادامه به کار نیاز به دسترسی خواندن وضعیت دستگاه دارد.")
                                 .SetPositiveButton("تایید", (o, args) =>
                                 {
                                     dialog.Dismiss();
                                     ActivityCompat.RequestPermissions(activity, new[] { Manifest.Permission.ReadPhoneState }, requestCode);
                                 })
                                  .SetCancelable(false);
                            dialog = builder.Create();
                            dialog.Show();
                        }));
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e); return false;
                }
            }
        }
        public static bool CheckGpsPermission(Activity activity, int requestCode)
        {
            try
            {
                // Both fine and coarse location must be granted. If either is missing, for example
                // coarse granted but fine denied, the prompt asks for both again in one request.
                if (ContextCompat.CheckSelfPermission(activity, Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted
                    || ContextCompat.CheckSelfPermission(activity, Manifest.Permission.AccessCoarseLocation) != Android.Content.PM.Permission.Granted)
                {
                    activity.RunOnUiThread(new Action(() =>
                    {
                        AlertDialog dialog = null;
                        var builder = new AlertDialog.Builder(activity, Resource.Style.Theme_AppCompat_Light_Dialog_Alert)
                             .SetTitle("پیغام سیستم")
                             .SetMessage("برنامه برای تنظیم تصاویر نیاز به دسترسی موقعیت مکانی دارد.")
                             .SetPositiveButton("تایید", (o, args) =>
                             {
                                 dialog.Dismiss();
                                 // Both permissions share one requestCode, so the result callback
                                 // gets two entries for this code and has to check each of them.
                                 ActivityCompat.RequestPermissions(activity, new[] { Manifest.Permission.AccessFineLocation, Manifest.Permission.AccessCoarseLocation }, requestCode);
                             })
                              .SetCancelable(false);
                        dialog = builder.Create();
                        dialog.Show();
                    }));
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e); return false;
            }
        }
        /// <summary>
        /// Same prompt-then-false pattern for the camera. True means the camera can be used now;
        /// false means the caller should wait for the result callback.
        /// </summary>
        public static bool CheckCameraPermission(Activity activity, int requestCode)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    if (ContextCompat.CheckSelfPermission(activity, Manifest.Permission.Camera) != Android.Content.PM.Permission.Granted)
                    {
                        activity.RunOnUiThread(new Action(() =>
                        {
                            AlertDialog dialog = null;
                            var builder = new AlertDialog.Builder(activity, Resource.Style.Theme_AppCompat_Light_Dialog_Alert)
                                 .SetTitle("پیغام سیستم")
                                 .SetMessage("برنامه برای تنظیم تصاویر نیاز به دسترسی دوربین دارد.")
                                 .SetPositiveButton("تایید", (o, args) =>
                                 {
                                     dialog.Dismiss();
                                     ActivityCompat.RequestPermissions(activity, new[] { Manifest.Permission.Camera }, requestCode);
                                 })
                                  .SetCancelable(false);
                            dialog = builder.Create();
                            dialog.Show();
                        }));
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e); return false;
                }
            }
        }
        /// <summary>
        /// Checks WriteExternalStorage alone and reports the grant through the same requestCode
        /// path as the other checks.
        /// </summary>
        public static bool CheckExternalStoragePermission(Activity activity, int requestCode)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    if (ContextCompat.CheckSelfPermission(activity, Manifest.Permission.WriteExternalStorage) != Android.Content.PM.Permission.Granted)
                    {
                        activity.RunOnUiThread(new Action(() =>
                        {
                            AlertDialog dialog = null;
                            var builder = new AlertDialog.Builder(activity, Resource.Style.Theme_AppCompat_Light_Dialog_Alert)
                                 .SetTitle("پیغام سیستم")
                                 .SetMessage("برنامه برای ادامه به کار نیاز به دسترسی حافظه دارد.")
                                 .SetPositiveButton("تایید", (o, args) =>
                                 {
                                     dialog.Dismiss();
                                     ActivityCompat.RequestPermissions(activity, new[] { Manifest.Permission.WriteExternalStorage }, requestCode);
                                 })
                                  .SetCancelable(false);
                            dialog = builder.Create();
                            dialog.Show();
                        }));
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e); return false;
                }
            }
        }

    }
}
