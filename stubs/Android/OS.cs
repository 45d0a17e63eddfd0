// Stand-in for Android.OS: bundles, build info (a fixed modern device), the external storage folder
// (inside the host's data folder), handlers that run their actions at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Runtime;

namespace Android.OS
{
    public interface IParcelable : IJavaObject { }
    public interface IBinder : IJavaObject { }
    public interface IInterface : IJavaObject { IBinder AsBinder(); }
    public class Binder : Java.Lang.Object, IBinder { }

    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> map = new Dictionary<string, object>();
        public Bundle() { }
        public Bundle(Bundle b) { if (b != null) PutAll(b); }

        public int Size() => map.Count;
        public bool IsEmpty => map.Count == 0;
        public ICollection<string> KeySet() => map.Keys;
        public bool ContainsKey(string key) => map.ContainsKey(key);
        public void Remove(string key) => map.Remove(key);
        public void Clear() => map.Clear();
        public void PutAll(Bundle b) { foreach (var kv in b.map) map[kv.Key] = kv.Value; }
        internal void Put(string key, object value) => map[key] = value;
        public Java.Lang.Object Get(string key) => map.TryGetValue(key, out var v) ? v as Java.Lang.Object ?? (v is string s ? new Java.Lang.String(s) : null) : null;

        T Read<T>(string key, T def) => map.TryGetValue(key, out var v) && v is T t ? t : def;
        public void PutString(string key, string value) => map[key] = value;
        public void PutBoolean(string key, bool value) => map[key] = value;
        public void PutInt(string key, int value) => map[key] = value;
        public void PutLong(string key, long value) => map[key] = value;
        public void PutDouble(string key, double value) => map[key] = value;
        public void PutFloat(string key, float value) => map[key] = value;
        public void PutStringArray(string key, string[] value) => map[key] = value;
        public void PutBundle(string key, Bundle value) => map[key] = value;
        public void PutParcelable(string key, IParcelable value) => map[key] = value;
        public string GetString(string key) => Read<string>(key, null);
        public string GetString(string key, string defaultValue) => Read(key, defaultValue);
        public bool GetBoolean(string key) => Read(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Read(key, defaultValue);
        public int GetInt(string key) => Read(key, 0);
        public int GetInt(string key, int defaultValue) => Read(key, defaultValue);
        public long GetLong(string key) => Read(key, 0L);
        public long GetLong(string key, long defaultValue) => Read(key, defaultValue);
        public double GetDouble(string key) => Read(key, 0d);
        public double GetDouble(string key, double defaultValue) => Read(key, defaultValue);
        public float GetFloat(string key) => Read(key, 0f);
        public string[] GetStringArray(string key) => Read<string[]>(key, null);
        public Bundle GetBundle(string key) => Read<Bundle>(key, null);
        public IParcelable GetParcelable(string key) => Read<object>(key, null) as IParcelable;
    }

    public enum BuildVersionCodes
    {
        JellyBean = 16, JellyBeanMr1 = 17, JellyBeanMr2 = 18, Kitkat = 19, Lollipop = 21, LollipopMr1 = 22, M = 23, N = 24, NMr1 = 25,
        O = 26, OMr1 = 27, P = 28, Q = 29, R = 30, S = 31, SV2 = 32, Tiramisu = 33, UpsideDownCake = 34
    }

    public static class Build
    {
        public const string Manufacturer = "stand-in";
        public const string Brand = "stand-in";
        public const string Model = "console";
        public const string Device = "console";
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
            public const string Release = "10";
        }
    }

    /// <summary>External storage lives in &lt;DataDir&gt;/external.</summary>
    public static class Environment
    {
        public const string MediaMounted = "mounted";
        public const string MediaMountedReadOnly = "mounted_ro";
        public const string DirectoryPictures = "Pictures";
        public const string DirectoryDownloads = "Download";
        public const string DirectoryDocuments = "Documents";
        public static string ExternalStorageState => MediaMounted;
        public static Java.IO.File ExternalStorageDirectory
        {
            get { var d = Path.Combine(AndroidHost.DataDir, "external"); Directory.CreateDirectory(d); return new Java.IO.File(d); }
        }
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(ExternalStorageDirectory, type);
        public static Java.IO.File DataDirectory => new Java.IO.File(AndroidHost.DataDir);
    }

    public class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
        public static Looper MyLooper() => MainLooper;
        public static void Prepare() { }
    }

    /// <summary>Runs posted actions at once (or after their delay, on a pool thread).</summary>
    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        public Handler(Looper looper) { }
        public Looper Looper => Looper.MainLooper;
        public bool Post(Action action) { action(); return true; }
        public bool Post(Java.Lang.IRunnable r) { r.Run(); return true; }
        public bool PostDelayed(Action action, long delayMillis) { Task.Delay((int)delayMillis).ContinueWith(_ => action()); return true; }
        public bool PostDelayed(Java.Lang.IRunnable r, long delayMillis) { Task.Delay((int)delayMillis).ContinueWith(_ => r.Run()); return true; }
        public void RemoveCallbacks(Java.Lang.IRunnable r) { }
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) { }
    }

    public static class StrictMode
    {
        public static void SetVmPolicy(VmPolicy policy) { }
        public static void SetThreadPolicy(ThreadPolicy policy) { }
        public sealed class VmPolicy : Java.Lang.Object
        {
            public sealed class Builder : Java.Lang.Object
            {
                public Builder() { }
                public Builder(VmPolicy policy) { }
                public VmPolicy Build() => new VmPolicy();
            }
        }
        public sealed class ThreadPolicy : Java.Lang.Object
        {
            public sealed class Builder : Java.Lang.Object
            {
                public Builder PermitAll() => this;
                public ThreadPolicy Build() => new ThreadPolicy();
            }
        }
    }


    public class OperationCanceledException : Java.Lang.RuntimeException
    {
        public OperationCanceledException() { }
        public OperationCanceledException(string message) : base(message) { }
    }

    public static class Process
    {
        public static int MyPid() => System.Environment.ProcessId;
        public static void KillProcess(int pid) { }
    }
}
