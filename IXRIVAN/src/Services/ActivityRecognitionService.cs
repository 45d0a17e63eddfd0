/*
 * Receives activity recognition results, keeps the most probable detected activity and saves it to
 * shared preferences as an EnGpsActivity value. OnHandleIntent scans the probable activities for
 * the highest confidence, and GetActivity maps that Google Play Services type to the app's enum.
 * The result is written under "DetectedActivity" in the "ixrivan.ixrivan" preferences.
 */
using System.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Location;
using PacketParser.Entities;

namespace IXRIVAN.Services
{
    [Service]
    class ActivityRecognitionService : IntentService
    {
        public ActivityRecognitionService() : base("ActivityRecognitionService") { }

        protected override void OnHandleIntent(Intent intent)
        {
            if (ActivityRecognitionResult.HasResult(intent))
            {
                var result = ActivityRecognitionResult.ExtractResult(intent);
                var activity = result.ProbableActivities.ToList();
                // Starts at -1 so that, if no activity has confidence above 0, the default branch
                // of GetActivity maps it to Unknown.
                int bestActivityType = -1;
                int bestConfidence = 0;

                // The comparison is strict, so on a tie the earlier item wins; for Walking 40,
                // Still 40, OnFoot 70 the result is OnFoot, and for Walking 40, Still 40 alone it
                // is Walking.
                foreach (var item in activity)
                    if (item.Confidence > bestConfidence)
                    {
                        bestActivityType = item.Type;
                        bestConfidence = item.Confidence;
                    }
                    var ac = GetActivity(bestActivityType);

                var perf = GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private);
                var editor = perf.Edit();
                editor.PutInt("DetectedActivity", (int)ac);
                // Apply writes in the background; the value is stored as the enum's integer.
                editor.Apply();

            }
        }

        /// <summary>
        /// Still becomes Stable; any type not listed falls through to Unknown.
        /// </summary>
        private static EnGpsActivity GetActivity(int activity)
        {
            switch (activity)
            {
                case DetectedActivity.InVehicle:
                    {
                        return EnGpsActivity.InVehicle;
                    }
                case DetectedActivity.OnBicycle:
                    {
                        return EnGpsActivity.OnBicycle;
                    }
                case DetectedActivity.OnFoot:
                    {
                        return EnGpsActivity.OnFoot;
                    }
                case DetectedActivity.Running:
                    {
                        return EnGpsActivity.Running;
                    }
                case DetectedActivity.Unknown:
                    {
                        return EnGpsActivity.Unknown;
                    }
                case DetectedActivity.Walking:
                    {
                        return EnGpsActivity.Walking;
                    }
                case DetectedActivity.Still:
                    {
                        return EnGpsActivity.Stable;
                    }
                default:
                    {
                        return EnGpsActivity.Unknown;
                    }
            }
        }
    }
}
