/*
 * Stores strings and JSON-serialized objects under keys in shared preferences and applies writes
 * asynchronously. Reading a missing key returns an empty string. Save<T> writes null for a null
 * item, and GetValue<T> deserializes whatever string it reads.
 */
using Android.Content;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PacketParser.Entities;
using System;
using System.Text;

namespace IXRIVAN.Classes.Misc
{
    /// <summary>
    /// Every method uses the one private preferences file "ixrivan.ixrivan".
    /// </summary>
    public class SharedPreferencesHelper
    {
        public static void Save(string key, string value)
        {
            using (var perf = new PerfMonitor())
            {
                try
                {
                    // Apply updates the in-memory value at once, so the next read sees it, and
                    // writes to disk in the background without reporting disk errors.
                    Info.Application.Context.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private).Edit().PutString(key, value).Apply();
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }
        public static void Save<T>(string key, T item) where T : class, new()
        {
            using (var perf = new PerfMonitor())
            {
                try
                {
                    string value = null;
                    if (item != null)
                    {
                        value = JsonConvert.SerializeObject(item);
                    }
                    // Putting a null string removes the key in Android preferences, so a later
                    // read gets the empty default.
                    Info.Application.Context.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private).Edit().PutString(key, value).Apply();
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }
        /// <summary>
        /// Unlike the save methods, the reads catch nothing, so errors reach the caller.
        /// </summary>
        public static string GetValue(string key)
        {
            return Info.Application.Context.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private)
                .GetString(key, "");
        }
        public static T GetValue<T>(string key) where T : class, new()
        {
            var result = Info.Application.Context.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private)
                .GetString(key, "");
            // Only an empty key returns null without reading JSON. A missing entry gives the empty
            // default, and that empty string is what gets passed to the deserializer.
            if (!string.IsNullOrEmpty(key))
            {
                return JsonConvert.DeserializeObject<T>(result);
            }
            else
            {
                return null;
            }
        }
    }
}
