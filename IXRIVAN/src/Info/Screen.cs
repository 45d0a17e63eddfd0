/*
 * Stores the display size in pixels from a context's display metrics. Width and Height stay 0
 * until GetResolution succeeds, and a failed call keeps the earlier values and returns false.
 */
using Android.Content;
using PacketParser.Entities;
using System;

namespace IXRIVAN.Info
{
    public static class Screen
    {
        public static int Width { get; private set; }
        public static int Height { get; private set; }
        /// <summary>
        /// The shorter side, for example 1080 on a 1080 by 2340 screen.
        /// </summary>
        public static int minOf_W_H => Height < Width ? Height:Width;

        public static bool GetResolution(Context cntx)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                var dm = cntx.Resources.DisplayMetrics;
                Width = dm.WidthPixels;
                Height = dm.HeightPixels;
                return true;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
        }
    }
}
