/*
 * Shows a modal, non-cancelable progress dialog with a transparent rounded layout. The dialog is
 * kept in a static field so DismissDialog can close it later from anywhere. When a token source is
 * passed, a cancel button cancels it and finishes the activity. Calls should be paired: each
 * ShowProgress overwrites the stored dialog, so DismissDialog closes only the latest one.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using PacketParser.Entities;
using System;
using System.Threading;

namespace IXRIVAN.Classes.Misc
{
    public class ProgressDialog
    {
        private static AlertDialog dialog;
        public static void ShowProgress(Activity activity, CancellationTokenSource token = null)
        {
            using var monitor = new PerfMonitor();
            var line = 0;
            try
            {
                // Nothing is built for a missing, finishing or destroyed activity, because a
                // dialog cannot be attached to it. The same check is repeated just before Show.
                if (activity == null || activity.IsFinishing || activity.IsDestroyed)
                {
                    return;
                }
                var builder = new AlertDialog.Builder(activity);
                builder.SetCancelable(false);
                if (token != null)
                {
                    builder.SetPositiveButton("لغو", (sender, e) =>
                    {
                        token?.Cancel();
                        activity.Finish();
                    });
                }
                dialog = builder.Create();
                line = 1;
                var dialogView = View.Inflate(activity, Resource.Layout.roundedlayout, null);
                line = 2;
                dialogView.SetBackgroundColor(Color.Transparent);
                dialog.SetView(dialogView);
                line = 3;

                if (activity == null || activity.IsFinishing || activity.IsDestroyed)
                {
                    return;
                }
                line = 4;
                // The lambda reads the static field when it runs, so if another ShowProgress runs
                // before the queued action, the newer dialog is shown instead.
                activity.RunOnUiThread(() => dialog.Show());
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"Line:{line}");
            }
        }
        public static void DismissDialog()
        {
            try
            {
                // This guard makes a repeated call, or a call before any dialog was shown, do
                // nothing.
                if (dialog != null && dialog.IsShowing)
                {
                    dialog.Dismiss();
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
    }
}
