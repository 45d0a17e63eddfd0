using System;
using Android.Graphics;
using Android.Views;
using Google.Android.Material.Snackbar;
using PacketParser.Entities;

namespace IXRIVAN.Classes
{
    /// <summary>
    /// Shows an error message at the bottom of the screen.
    /// </summary>
    public static class SnackbarHelper
    {
        public static void ShowErrorSnackbar(View view, string message)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    var snackbar = Snackbar.Make(view, message, Snackbar.LengthLong);
                    snackbar.View.SetBackgroundColor(Color.DarkRed);
                    snackbar.Show();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
    }
}
