// Stand-in for the device services the app touches: network state (Android.Net), location (the host
// feeds fixes with AndroidHost-side LocationManager.SetFix), telephony ids, Bluetooth (no devices
// paired), the WebView (keeps the loaded page; nothing rendered), content providers, permissions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessBackgroundLocation = "android.permission.ACCESS_BACKGROUND_LOCATION";
            public const string AccessNetworkState = "android.permission.ACCESS_NETWORK_STATE";
            public const string Camera = "android.permission.CAMERA";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
            public const string ReceiveBootCompleted = "android.permission.RECEIVE_BOOT_COMPLETED";
            public const string Internet = "android.permission.INTERNET";
            public const string Bluetooth = "android.permission.BLUETOOTH";
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }
}

namespace Android.Net
{
    public enum TransportType { Cellular = 0, Wifi = 1, Bluetooth = 2, Ethernet = 3 }

    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string s;
        Uri(string s) { this.s = s; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);
        public string Scheme { get { int i = s.IndexOf(':'); return i > 0 ? s.Substring(0, i) : null; } }
        public string Path { get { return s.StartsWith("file://") ? s.Substring(7) : s; } }
        public string LastPathSegment => s.Split('/').LastOrDefault();
        public string Authority { get { var parts = s.Split(new[] { "://" }, 2, StringSplitOptions.None); return parts.Length < 2 ? null : parts[1].Split('/')[0]; } }
        public override string ToString() => s;
        public override bool Equals(object o) => o is Uri u && u.s == s;
        public override int GetHashCode() => s.GetHashCode();
    }

    /// <summary>The network is up (this machine's).</summary>
    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => true;
        public bool IsConnectedOrConnecting => true;
        public bool IsAvailable => true;
    }

    public class Network : Java.Lang.Object { }

    public class NetworkRequest : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public Builder AddTransportType([GeneratedEnum] TransportType t) => this;
            public Builder AddCapability(int capability) => this;
            public NetworkRequest Build() => new NetworkRequest();
        }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";
        readonly List<NetworkCallback> callbacks = new List<NetworkCallback>();
        public NetworkInfo ActiveNetworkInfo => new NetworkInfo();
        public Network ActiveNetwork => new Network();
        public void RegisterNetworkCallback(NetworkRequest request, NetworkCallback cb) { lock (callbacks) callbacks.Add(cb); }
        public void UnregisterNetworkCallback(NetworkCallback cb) { lock (callbacks) callbacks.Remove(cb); }
        /// <summary>The host reports the network coming back.</summary>
        public void NetworkAvailable() { List<NetworkCallback> l; lock (callbacks) l = callbacks.ToList(); foreach (var c in l) c.OnAvailable(new Network()); }

        public class NetworkCallback : Java.Lang.Object
        {
            public NetworkCallback() { }
            protected NetworkCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public virtual void OnAvailable(Network network) { }
            public virtual void OnLost(Network network) { }
        }
    }
}

namespace Android.Database
{
    public interface ICursor : IJavaObject
    {
        bool MoveToFirst();
        bool MoveToNext();
        int GetColumnIndexOrThrow(string columnName);
        string GetString(int columnIndex);
        int Count { get; }
        void Close();
    }
}

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public float Accuracy { get; set; }
        public float Bearing { get; set; }
        public float Speed { get; set; }
        public long Time { get; set; }
        public bool HasBearing => Bearing != 0;
        public bool HasAccuracy => true;
        public bool HasSpeed => Speed != 0;
        public bool HasAltitude => Altitude != 0;
        public float DistanceTo(Location dest)
        {
            const double R = 6371000;
            double dLat = (dest.Latitude - Latitude) * Math.PI / 180, dLon = (dest.Longitude - Longitude) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(Latitude * Math.PI / 180) * Math.Cos(dest.Latitude * Math.PI / 180) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return (float)(R * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)));
        }
    }

    public interface ILocationListener : IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Android.OS.Bundle extras);
    }
    public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

    /// <summary>Location: the host gives fixes with SetFix; they reach listeners and the fused provider.</summary>
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";
        public const string PassiveProvider = "passive";
        public const string ProvidersChangedAction = "android.location.PROVIDERS_CHANGED";
        static Location last;
        static readonly List<ILocationListener> listeners = new List<ILocationListener>();
        /// <summary>Raised for every fix the host gives (the fused provider listens here).</summary>
        public static event Action<Location> Fix;
        public static bool Enabled { get; set; } = true;

        public static void SetFix(double latitude, double longitude, float accuracy = 5)
        {
            var l = new Location(GpsProvider) { Latitude = latitude, Longitude = longitude, Accuracy = accuracy };
            last = l;
            List<ILocationListener> ls;
            lock (listeners) ls = listeners.ToList();
            foreach (var x in ls) x.OnLocationChanged(l);
            Fix?.Invoke(l);
        }

        public static Location Last => last;
        internal static void Reset() { lock (listeners) listeners.Clear(); last = null; }
        public Location GetLastKnownLocation(string provider) => last;
        public bool IsProviderEnabled(string provider) => Enabled;
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener) { lock (listeners) listeners.Add(listener); }
        public void RemoveUpdates(ILocationListener listener) { lock (listeners) listeners.Remove(listener); }
    }
}

namespace Android.Telephony
{
    /// <summary>Device ids come from this machine's name.</summary>
    public class TelephonyManager : Java.Lang.Object
    {
        internal static string Id => "sim-" + Math.Abs(System.Environment.MachineName.GetHashCode()).ToString();
        public string DeviceId => Id;
        public string GetImei() => Id;
        public string GetImei(int slot) => Id;
        public string Imei => Id;
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
        public const string ActionSettings = "android.settings.SETTINGS";
        public static class Secure
        {
            public const string AndroidId = "android_id";
            public static string GetString(ContentResolver resolver, string name) => name == AndroidId ? Android.Telephony.TelephonyManager.Id : null;
        }
    }

    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
        public static class Images
        {
            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri => Android.Net.Uri.Parse("content://media/external/images/media");
                public static class InterfaceConsts
                {
                    public const string Data = "_data";
                    public const string Id = "_id";
                    public const string DisplayName = "_display_name";
                }
            }
        }
    }

    public static class DocumentsContract
    {
        public static bool IsDocumentUri(Context context, Android.Net.Uri uri) => uri?.Scheme == "content" && uri.ToString().Contains("/document/");
        public static string GetDocumentId(Android.Net.Uri uri) => uri.LastPathSegment;
    }
}

namespace Android.Bluetooth
{
    public enum MajorDeviceClass { Imaging = 1536, Phone = 512, Computer = 256 }

    /// <summary>Bluetooth: on, with no paired devices.</summary>
    public class BluetoothAdapter : Java.Lang.Object
    {
        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();
        public bool IsEnabled => true;
        public ICollection<BluetoothDevice> BondedDevices { get; } = new List<BluetoothDevice>();
        public bool Enable() => true;
        public bool CancelDiscovery() => true;
        public BluetoothDevice GetRemoteDevice(string address) => new BluetoothDevice(address, address);
    }

    public class BluetoothClass : Java.Lang.Object
    {
        public MajorDeviceClass MajorDeviceClass { get; set; } = MajorDeviceClass.Imaging;
    }

    public class BluetoothDevice : Java.Lang.Object
    {
        public BluetoothDevice(string name, string address) { Name = name; Address = address; }
        public string Name { get; }
        public string Address { get; }
        public BluetoothClass BluetoothClass { get; } = new BluetoothClass();
        public BluetoothSocket CreateRfcommSocketToServiceRecord(Java.Util.UUID uuid) => new BluetoothSocket(this);
        public BluetoothSocket CreateInsecureRfcommSocketToServiceRecord(Java.Util.UUID uuid) => new BluetoothSocket(this);
    }

    /// <summary>A socket whose bytes go to a file per device in &lt;DataDir&gt;/bluetooth.</summary>
    public class BluetoothSocket : Java.Lang.Object
    {
        readonly BluetoothDevice device;
        internal BluetoothSocket(BluetoothDevice device) { this.device = device; }
        public bool IsConnected { get; private set; }
        public Stream OutputStream { get; private set; }
        public Stream InputStream => Stream.Null;
        public void Connect()
        {
            var dir = Path.Combine(AndroidHost.DataDir, "bluetooth");
            Directory.CreateDirectory(dir);
            OutputStream = new FileStream(Path.Combine(dir, (device.Address ?? "device").Replace(':', '_') + ".bin"), FileMode.Append);
            IsConnected = true;
        }
        public Task ConnectAsync() { Connect(); return Task.CompletedTask; }
        public void Close() { OutputStream?.Dispose(); IsConnected = false; }
    }
}

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute { }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DomStorageEnabled { get; set; }
        public string DefaultTextEncodingName { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public WebViewClient() { }
        protected WebViewClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
    }

    /// <summary>Keeps the page it is given; it is "finished" at once and its Picture is raised (nothing rendered).</summary>
    public class WebView : Android.Widget.FrameLayout
    {
        WebViewClient client;
        readonly Dictionary<string, object> jsInterfaces = new Dictionary<string, object>();
        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public WebView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public string Html { get; private set; }
        public int ContentHeight => 0;
        public event EventHandler<PictureEventArgs> Picture;
        public static void EnableSlowWholeDocumentDraw() { }
        public void SetWebViewClient(WebViewClient c) => client = c;
        public void SetWebChromeClient(Java.Lang.Object c) { }
        public void SetInitialScale(int scaleInPercent) { }
        public void AddJavascriptInterface(object obj, string name) => jsInterfaces[name] = obj;
        public void LoadUrl(string url) { Url = url; Html = null; Loaded(); }
        public void LoadData(string data, string mimeType, string encoding) { Html = data; Url = "about:blank"; Loaded(); }
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) { Html = data; Url = baseUrl; Loaded(); }
        public void Reload() => Loaded();
        public bool CanGoBack() => false;
        public void GoBack() { }
        public void EvaluateJavascript(string script, Java.Lang.Object callback) { }
        // Loading ends on the next layout pass, as the page loads after the calling code has run.
        void Loaded() => LayoutPass.Request(this, Finished);
        void Finished()
        {
            client?.OnPageFinished(this, Url);
            Picture?.Invoke(this, new PictureEventArgs(new Picture()));
        }
        protected internal override string Describe() => base.Describe() + " page: " + (Url ?? "") + (Html != null ? " (" + Html.Length + " chars of html)" : "");
        public class PictureEventArgs : EventArgs
        {
            public PictureEventArgs(Picture picture) { Picture = picture; }
            public Picture Picture { get; }
        }
    }
}
