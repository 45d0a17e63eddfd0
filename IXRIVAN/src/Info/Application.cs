/*
 * Checks in the background whether a newer Android build exists and, if so, asks the user on the
 * UI thread whether to update. CheckForNewVersion stores the activity in the shared Context, which
 * VersionName and BuildNotification read later, then starts the check on a pool thread. The
 * server's version is compared with AppVersion, which is derived from the package version name.
 * Accepting the dialog opens the returned file URL through an ActionView intent.
 */
using System.Threading.Tasks;
using Android.Content;
using AndroidX.AppCompat.App;
using Java.IO;
using Java.Net;
using System.Net;
using PacketParser.Entities;
using System;
using Android.Content.PM;
using Android.App;
using Android.Net;
using Android;
using PacketParser;
using System.IO;

namespace IXRIVAN.Info
{
    static class Application
    {
        public static Context Context { get; set; }
        public static void CheckForNewVersion(Activity context)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                // Context has to be set before the task starts, because the background check reads
                // it through VersionName and shows the dialog through it.
                Context = context;
                System.Threading.Tasks.Task.Run(_CheckForNewVersion);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        private async static Task _CheckForNewVersion()
        {
            using PerfMonitor monitor = new PerfMonitor();

            // Network failures (WebException, Java IOException) end the check silently; only other
            // exceptions are logged.
            try
            {
                WebResponse<WebFileManagement> f = await WebFileManagement.GetLastVersionByEnsourceFromApi(ENSource.Android);
                // A null response makes the left side null, which is not Success, so that case
                // also returns here.
                if (f?.ResponseStatus != ResponseStatus.Success)
                    return;
                WebFileManagement max = f.Data;
                if (AppVersion < max.Version)
                {
                        BuildNotification(max);
                }
            }
            catch (WebException) { }
            catch (Java.IO.IOException) { }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        public static long AppVersion
        {
            get
            {
                // The dots are stripped only to test that the name is numeric. For example,
                // "1.2.3" becomes "123" and passes, so the full name goes to VersionStringToLong.
                // The placeholder returned for a missing name has no digits, so the version then
                // counts as 0.
                if (int.TryParse(VersionName.Replace(".", ""), out int ver))
                    return Utilities.VersionStringToLong(VersionName);
                return 0;
            }
        }
        public static string VersionName
        {
            get
            {
                string name = Context.PackageManager.GetPackageInfo(Context.PackageName, 0).VersionName;
                if (string.IsNullOrEmpty(name))
                    return "نامشخص";
                return name;
            }
        }

        private static async Task<bool> DownloadFile(URL url)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                Stream input = null;
                Java.IO.OutputStream output = null;
                HttpURLConnection connection = null;
                int bufferSize = 2048;
                bool ret = false;
                try
                {
                    connection = (HttpURLConnection)url.OpenConnection();
                    await connection.ConnectAsync();
                    if (connection.ResponseCode != HttpStatus.Ok)
                        return false;
                    int fileLength = connection.ContentLength;
                    input = connection.InputStream;
                    output = new FileOutputStream(System.IO.Path.Combine(Context.GetExternalFilesDir(null).AbsolutePath, "IXRIVAN.IXRIVAN.apk"));
                    byte[] data = new byte[bufferSize];
                    long total = 0;
                    int count;
                    // Reads up to 2048 bytes per pass and writes only the count actually read, so
                    // the last partial chunk is not padded.
                    while ((count = await input.ReadAsync(data, 0, bufferSize)) > 0)
                    {
                        total += count;
                        output.Write(data, 0, count);
                        data = new byte[bufferSize];
                    }
                    // Success needs a known positive length that matches the bytes written. A
                    // server that sends no length (ContentLength -1) gives false even after a full
                    // download.
                    if (fileLength > 0 && fileLength == total)
                        ret = true;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return false;
                }
                finally
                {
                    // Errors while closing are swallowed so that the connection is still
                    // disconnected below.
                    try
                    {
                        if (output != null)
                            output.Close();
                        if (input != null)
                            input.Close();
                    }
                    catch (Java.IO.IOException) { }
                    if (connection != null)
                        connection.Disconnect();
                }
                return ret;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
        }
        private static Intent GetInstallIntent(string fullURL)
        {
            Intent promptInstall = new Intent(Intent.ActionView, Android.Net.Uri.Parse(fullURL));
            promptInstall.SetFlags(ActivityFlags.NewTask);
            promptInstall.SetFlags(ActivityFlags.NewDocument);
            return promptInstall;
        }

        private static void BuildNotification(WebFileManagement max)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                // Declared before the builder so that the No handler can reach the dialog once it
                // has been created on the UI thread.
                AndroidX.AppCompat.App.AlertDialog dialog = null;
                var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(Context, Resource.Style.MyAlertDialogTheme)
                .SetTitle("بروزرسانی")
                .SetMessage("ورژن جدید حسابیار منتشر شده است مایل به بروز رسانی هستید؟")
                .SetNegativeButton("خیر", (sernde, e) => { dialog?.Dismiss(); })
                .SetPositiveButton("بله", (sender, e) =>
                    {
                        Context.StartActivity(GetInstallIntent(max.FullURL));
                    });
                (Context as Activity).RunOnUiThread(new Java.Lang.Runnable(() =>
                {

                    // Creating and showing the dialog is posted to the UI thread because this
                    // method runs on the background task; Context is cast to Activity to reach
                    // RunOnUiThread.
                    dialog = builder.Create();
                    dialog.Show();

                }));

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
