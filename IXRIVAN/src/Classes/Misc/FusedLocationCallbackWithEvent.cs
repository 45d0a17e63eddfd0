/*
 * Raises LocationChanged once for each fused location result, with empty arguments, so subscribers
 * cannot get the location from the event itself.
 */
using Android.Gms.Location;
using System;

namespace IXRIVAN.Classes.Misc
{
    class FusedLocationCallbackWithEvent : LocationCallback
    {
        public event EventHandler LocationChanged;
        public override void OnLocationResult(LocationResult result)
        {
            base.OnLocationResult(result);
            LocationChanged?.Invoke(this, new EventArgs());
        }
    }
}
