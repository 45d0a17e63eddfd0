// Stand-in for Android.Content (+ .PM, .Res): contexts, intents, shared preferences (files in the
// host's data folder), receivers, resources (values from the embedded Resources/values XML) and assets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0, Append = 32768 }
    [Flags] public enum Bind { None = 0, AutoCreate = 1, DebugUnbind = 2, NotForeground = 4, Important = 64 }
    [Flags]
    public enum ActivityFlags { NewTask = 268435456, ClearTop = 67108864, SingleTop = 536870912, NoHistory = 1073741824, ClearTask = 32768, NewDocument = 524288, GrantReadUriPermission = 1, GrantWriteUriPermission = 2 }

    public abstract class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string TelephonyService = "phone";
        public const string WindowService = "window";
        public const string BluetoothService = "bluetooth";
        public const string PowerService = "power";

        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Context ApplicationContext => (Context)AndroidHost.App ?? this;
        public virtual Resources Resources => Resources.Instance;
        public virtual AssetManager Assets => AssetManager.Instance;
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual string PackageName => "ixrivan.ixrivan";
        public virtual ApplicationInfo ApplicationInfo => new ApplicationInfo { DataDir = AndroidHost.DataDir };
        public virtual Android.OS.Looper MainLooper => Android.OS.Looper.MainLooper;
        public virtual Java.IO.File FilesDir => Dir("files");
        public virtual Java.IO.File CacheDir => Dir("cache");

        static Java.IO.File Dir(string name)
        {
            var d = Path.Combine(AndroidHost.DataDir, name);
            Directory.CreateDirectory(d);
            return new Java.IO.File(d);
        }

        public virtual Java.IO.File GetExternalFilesDir(string type) => Dir(Path.Combine("external", type ?? ""));
        public virtual Java.IO.File GetDir(string name, FileCreationMode mode) => Dir("app_" + name);
        public virtual string GetString(int resId) => Resources.GetString(resId);
        public virtual string GetString(int resId, params Java.Lang.Object[] formatArgs) => string.Format(Resources.GetString(resId), formatArgs);
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);

        public virtual Java.Lang.Object GetSystemService(string name) => SystemServices.Get(name);

        public virtual void StartActivity(Intent intent) => AndroidHost.StartActivity(this, intent, -1);
        public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public virtual ComponentName StartService(Intent service) => AndroidHost.StartService(this, service);
        public virtual ComponentName StartForegroundService(Intent service) => AndroidHost.StartService(this, service);
        public virtual bool StopService(Intent service) => AndroidHost.StopService(service);
        public virtual void SendBroadcast(Intent intent) => AndroidHost.Broadcast(intent);

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (AndroidHost.Sync) AndroidHost.Receivers.Add((receiver, filter));
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (AndroidHost.Sync) AndroidHost.Receivers.RemoveAll(r => r.Receiver == receiver);
        }

        /// <summary>Starts (if needed) the service and hands its binder to the connection.</summary>
        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags)
        {
            var type = service?.Component?.Type;
            if (type == null) return false;
            Service svc;
            lock (AndroidHost.Sync) svc = AndroidHost.Services.FirstOrDefault(s => s.GetType() == type);
            if (svc == null && (flags & Bind.AutoCreate) == 0) return false;
            if (svc == null)
            {
                svc = (Service)Activator.CreateInstance(type, true);
                lock (AndroidHost.Sync) AndroidHost.Services.Add(svc);
                svc.OnCreate();
            }
            var binder = svc.Bind(service, conn);
            conn.OnServiceConnected(service.Component, binder);
            return true;
        }

        public virtual void UnbindService(IServiceConnection conn)
        {
            Service svc;
            lock (AndroidHost.Sync) svc = AndroidHost.Services.FirstOrDefault(s => s.connections.Contains(conn));
            svc?.Unbind(conn);
        }

        public virtual Stream OpenFileOutput(string name, FileCreationMode mode)
            => new FileStream(Path.Combine(FilesDir.AbsolutePath, name), mode == FileCreationMode.Append ? FileMode.Append : FileMode.Create);
        public virtual Stream OpenFileInput(string name) => File.OpenRead(Path.Combine(FilesDir.AbsolutePath, name));
        public virtual Java.IO.File GetDatabasePath(string name) => new Java.IO.File(Path.Combine(Dir("databases").AbsolutePath, name));
    }

    internal static class SystemServices
    {
        static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();
        internal static void Reset()
        {
            lock (services)
            {
                (services.GetValueOrDefault(Context.AlarmService) as AlarmManager)?.CancelAll();
                services.Clear();
            }
        }
        public static Java.Lang.Object Get(string name)
        {
            lock (services)
            {
                if (services.TryGetValue(name, out var s)) return s;
                switch (name)
                {
                    case Context.AlarmService: s = new AlarmManager(); break;
                    case Context.ConnectivityService: s = new Android.Net.ConnectivityManager(); break;
                    case Context.InputMethodService: s = new Android.Views.InputMethods.InputMethodManager(); break;
                    case Context.LocationService: s = new Android.Locations.LocationManager(); break;
                    case Context.NotificationService: s = new NotificationManager(); break;
                    case Context.TelephonyService: s = new Android.Telephony.TelephonyManager(); break;
                    default: return null;
                }
                services[name] = s;
                return s;
            }
        }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper(Context baseContext) { BaseContext = baseContext; }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Context BaseContext { get; }
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context context, Type type) { Type = type; }
        public ComponentName(string package, string className) { PackageName = package; ClassName = className; }
        public Type Type { get; }
        public string PackageName { get; } = "ixrivan.ixrivan";
        string className;
        public string ClassName { get => className ?? Type?.FullName; private set => className = value; }
        public string ShortClassName => Type?.Name ?? ClassName;
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string ActionQuickbootPoweron = "android.intent.action.QUICKBOOT_POWERON";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraEmail = "android.intent.extra.EMAIL";

        Bundle extras;
        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); }
        public Intent(Intent o) { Action = o.Action; Data = o.Data; Type = o.Type; Flags = o.Flags; Component = o.Component; if (o.extras != null) extras = new Bundle(o.extras); }

        public string Action { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public ComponentName Component { get; private set; }
        public ICollection<string> Categories { get; } = new List<string>();
        public Bundle Extras => extras;
        Bundle E => extras ?? (extras = new Bundle());

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public Intent SetClass(Context context, Type type) { Component = new ComponentName(context, type); return this; }
        public Intent SetComponent(ComponentName c) { Component = c; return this; }
        public ComponentName ResolveActivity(PackageManager pm) => Component;
        public static Intent CreateChooser(Intent target, string title) => target;

        public bool HasExtra(string name) => extras != null && extras.ContainsKey(name);
        public Intent PutExtra(string name, string value) { E.PutString(name, value); return this; }
        public Intent PutExtra(string name, bool value) { E.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, int value) { E.PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { E.PutLong(name, value); return this; }
        public Intent PutExtra(string name, double value) { E.PutDouble(name, value); return this; }
        public Intent PutExtra(string name, float value) { E.PutFloat(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { E.Put(name, value); return this; }
        public Intent PutExtra(string name, Bundle value) { E.PutBundle(name, value); return this; }
        public Intent PutExtra(string name, IParcelable value) { E.PutParcelable(name, value); return this; }
        public Intent PutExtras(Bundle b) { E.PutAll(b); return this; }
        public Intent PutExtras(Intent i) { if (i?.extras != null) E.PutAll(i.extras); return this; }
        public string GetStringExtra(string name) => extras?.GetString(name);
        public bool GetBooleanExtra(string name, bool defaultValue) => extras == null ? defaultValue : extras.GetBoolean(name, defaultValue);
        public int GetIntExtra(string name, int defaultValue) => extras == null ? defaultValue : extras.GetInt(name, defaultValue);
        public long GetLongExtra(string name, long defaultValue) => extras == null ? defaultValue : extras.GetLong(name, defaultValue);
        public double GetDoubleExtra(string name, double defaultValue) => extras == null ? defaultValue : extras.GetDouble(name, defaultValue);
        public string[] GetStringArrayExtra(string name) => extras?.GetStringArray(name);
        public Bundle GetBundleExtra(string name) => extras?.GetBundle(name);
        public IParcelable GetParcelableExtra(string name) => extras?.GetParcelable(name);
        public override string ToString() => "Intent { " + (Action ?? Component?.ShortClassName) + (Data != null ? " " + Data : "") + " }";
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter() { }
        public IntentFilter(string action) { AddAction(action); }
        public List<string> Actions { get; } = new List<string>();
        public void AddAction(string action) => Actions.Add(action);
        public void AddCategory(string category) { }
    }

    public interface ISharedPreferences : IJavaObject
    {
        ISharedPreferencesEditor Edit();
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        float GetFloat(string key, float defValue);
        bool GetBoolean(string key, bool defValue);
        bool Contains(string key);
        IDictionary<string, object> All { get; }
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    /// <summary>Preferences kept in &lt;DataDir&gt;/shared_prefs/&lt;name&gt;.xml.</summary>
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static SharedPreferences Get(string name)
        {
            var file = Path.Combine(AndroidHost.DataDir, "shared_prefs", name + ".xml");
            lock (open)
            {
                if (!open.TryGetValue(file, out var p)) open[file] = p = new SharedPreferences(file);
                return p;
            }
        }

        SharedPreferences(string file)
        {
            this.file = file;
            if (!System.IO.File.Exists(file)) return;
            foreach (var e in XDocument.Load(file).Root.Elements())
            {
                var key = (string)e.Attribute("name");
                var v = (string)e.Attribute("value");
                switch (e.Name.LocalName)
                {
                    case "string": values[key] = e.Value; break;
                    case "int": values[key] = int.Parse(v); break;
                    case "long": values[key] = long.Parse(v); break;
                    case "float": values[key] = float.Parse(v, System.Globalization.CultureInfo.InvariantCulture); break;
                    case "boolean": values[key] = bool.Parse(v); break;
                }
            }
        }

        T Read<T>(string key, T def) { lock (values) return values.TryGetValue(key, out var v) && v is T t ? t : def; }
        public string GetString(string key, string defValue) => Read(key, defValue);
        public int GetInt(string key, int defValue) => Read(key, defValue);
        public long GetLong(string key, long defValue) => Read(key, defValue);
        public float GetFloat(string key, float defValue) => Read(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Read(key, defValue);
        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
        public IDictionary<string, object> All { get { lock (values) return new Dictionary<string, object>(values); } }
        public ISharedPreferencesEditor Edit() => new Editor(this);

        void Save(Dictionary<string, object> changes, bool clear)
        {
            lock (values)
            {
                if (clear) values.Clear();
                foreach (var c in changes) { if (c.Value == null) values.Remove(c.Key); else values[c.Key] = c.Value; }
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                new XDocument(new XElement("map", values.Select(kv => kv.Value is string s
                    ? new XElement("string", new XAttribute("name", kv.Key), s)
                    : new XElement(kv.Value is bool ? "boolean" : kv.Value is int ? "int" : kv.Value is long ? "long" : "float",
                        new XAttribute("name", kv.Key), new XAttribute("value", Convert.ToString(kv.Value, System.Globalization.CultureInfo.InvariantCulture).ToLowerInvariant()))))).Save(file);
            }
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            bool clear;
            public Editor(SharedPreferences prefs) { this.prefs = prefs; }
            ISharedPreferencesEditor Put(string k, object v) { changes[k] = v; return this; }
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) => Put(key, null);
            public ISharedPreferencesEditor Clear() { clear = true; return this; }
            public bool Commit() { prefs.Save(changes, clear); return true; }
            public void Apply() => Commit();
        }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Label { get; set; }
        public string Permission { get; set; }
    }

    public interface IServiceConnection : IJavaObject
    {
        void OnServiceConnected(ComponentName name, IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    public interface IDialogInterface : IJavaObject { void Dismiss(); void Cancel(); }
    public interface IDialogInterfaceOnClickListener : IJavaObject { void OnClick(IDialogInterface dialog, int which); }
    public interface IDialogInterfaceOnKeyListener : IJavaObject { bool OnKey(IDialogInterface dialog, Android.Views.Keycode keyCode, Android.Views.KeyEvent e); }
    public interface IDialogInterfaceOnDismissListener : IJavaObject { void OnDismiss(IDialogInterface dialog); }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public static class DialogInterface
    {
        public const int ButtonPositive = -1;
        public const int ButtonNegative = -2;
        public const int ButtonNeutral = -3;
    }

    public class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) => null;
        public Stream OpenInputStream(Android.Net.Uri uri) => System.IO.File.OpenRead(uri.Path);
        public Stream OpenOutputStream(Android.Net.Uri uri) => System.IO.File.Create(uri.Path);
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
    [Flags] public enum ForegroundService { None = 0, DataSync = 1, Location = 8 }
    [Flags] public enum PackageInfoFlags { None = 0, Activities = 1, MetaData = 128 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; } = "ixrivan.ixrivan";
        public string VersionName { get; set; } = "1.0";
        public int VersionCode { get; set; } = 1;
        public long LongVersionCode => VersionCode;
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string DataDir { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => new PackageInfo { PackageName = packageName };
        public PackageInfo GetPackageInfo(string packageName, int flags) => new PackageInfo { PackageName = packageName };
        public bool HasSystemFeature(string name) => false;
    }
}

namespace Android.Content.Res
{
    public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

    public class Configuration : Java.Lang.Object
    {
        public Android.Views.LayoutDirection LayoutDirection { get; set; } = Android.Views.LayoutDirection.Rtl;
        public Orientation Orientation { get; set; } = Orientation.Portrait;
        public int ScreenWidthDp { get; set; } = 360;
        public int ScreenHeightDp { get; set; } = 640;
    }

    /// <summary>Resource values come from the owning assembly's embedded Resources/values XML.</summary>
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();
        public Configuration Configuration { get; } = new Configuration();
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        public string GetString(int id) => ResourceTable.Value(id) ?? throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
        public string[] GetStringArray(int id) => (ResourceTable.Value(id) ?? "").Split('\n');
        public Android.Graphics.Color GetColor(int id) => GetColor(id, null);
        public Android.Graphics.Color GetColor(int id, Theme theme)
        {
            var v = ResourceTable.Value(id);
            if (v == null) throw new NotFoundException("Color resource ID #0x" + id.ToString("x"));
            return Android.Graphics.Color.ParseColor(v.Trim());
        }
        public float GetDimension(int id) => float.TryParse(new string((ResourceTable.Value(id) ?? "0").TakeWhile(c => char.IsDigit(c) || c == '.').ToArray()), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var f) ? f : 0;
        public int GetDimensionPixelSize(int id) => (int)GetDimension(id);
        public int GetInteger(int id) => int.TryParse(ResourceTable.Value(id), out var i) ? i : 0;
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.Drawable(id);
        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme) => GetDrawable(id);
        public string GetResourceEntryName(int id) => ResourceTable.NameOf(id);
        public int GetIdentifier(string name, string defType, string defPackage) => ResourceTable.Find(null, defType, name);

        public class Theme : Java.Lang.Object { }
        public class NotFoundException : Exception { public NotFoundException(string message) : base(message) { } }
    }

    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors) { DefaultColor = colors.Length > 0 ? colors[0] : 0; }
        public int DefaultColor { get; }
        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(new int[0][], new int[] { color });
    }

    /// <summary>The app's Assets folder (AndroidHost.AssetsDir).</summary>
    public class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();
        internal static string PathOf(string name) => Path.Combine(AndroidHost.AssetsDir, name);
        public Stream Open(string fileName) => System.IO.File.OpenRead(PathOf(fileName));
        public string[] List(string path) => Directory.Exists(PathOf(path)) ? Directory.GetFileSystemEntries(PathOf(path)).Select(Path.GetFileName).ToArray() : new string[0];
    }
}
