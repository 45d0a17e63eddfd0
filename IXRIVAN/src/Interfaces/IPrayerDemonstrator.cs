/*
 * Takes five daily times as TimeSpans and exposes the last known Android Location.
 */
using System;
using Android.Locations;

namespace IXRIVAN.Interfaces
{
    interface IPrayerDemonstrator
    {
        void SetPrayer(TimeSpan sobh, TimeSpan zohr, TimeSpan asha, TimeSpan sunrise, TimeSpan sunset);
        Location LastLocation { get; }
    }
}
