/*
 * Static helpers for location text: one formats coordinates for display, and the other returns a
 * title that is always empty.
 */
using Android.Content;
using Android.Locations;
namespace IXRIVAN.Services
{
    class Utils
    {
        private static readonly string Key_RequestingLocationUpdates = "requesting_locaction_updates";

        /// <summary>
        /// Returns "(lat, lng)", or "Unknown location" for null.
        /// </summary>
        public static string GetLocationText(Location location)
        {
            // Concatenation uses default double formatting, so the decimal separator follows the
            // current culture.
            return location == null ? "Unknown location" : "(" + location.Latitude + ", " + location.Longitude + ")";
        }

        public static string GetLocationTitle(Context context)
        {
            return "";
        }
    }
}
