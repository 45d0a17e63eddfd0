// Stand-ins for the third-party Android libraries the app uses: Material components (tabs, app bar,
// floating button, snackbar → host messages), Google Play services (fused location fed by the host's
// fixes, activity recognition, availability), Glide (the image source is set on the ImageView),
// MPAndroidChart (keeps its data; nothing drawn) and CircleImageView.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.Tabs
{
    /// <summary>Tabs: each tab is a child view the host can tap; selecting one moves a linked pager.</summary>
    public class TabLayout : HorizontalScrollView
    {
        readonly List<Tab> tabs = new List<Tab>();
        readonly LinearLayout strip;
        AndroidX.ViewPager.Widget.ViewPager pager;
        Tab selected;
        public TabLayout(Context context) : this(context, null) { }
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { strip = new LinearLayout(context); AddView(strip); }
        protected TabLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<TabSelectedEventArgs> TabSelected;
        public event EventHandler<TabUnselectedEventArgs> TabUnselected;
        public event EventHandler<TabReselectedEventArgs> TabReselected;
        public int TabCount => tabs.Count;
        public int SelectedTabPosition => selected?.Position ?? -1;
        public int TabMode { get; set; }
        public int TabGravity { get; set; }
        public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;
        public Tab NewTab() => new Tab(this);
        public void AddTab(Tab tab) { tab.Parent = this; tabs.Add(tab); strip.AddView(tab.View); if (selected == null) Choose(tab, false); }
        public void RemoveAllTabs() { tabs.Clear(); strip.RemoveAllViews(); selected = null; }
        public void SetSelectedTabIndicatorColor(Color color) { }
        public void SetTabTextColors(Color normal, Color selected) { }

        /// <summary>Makes one tab per pager page (titles from the adapter) and keeps tab and page in step.</summary>
        public void SetupWithViewPager(AndroidX.ViewPager.Widget.ViewPager viewPager)
        {
            pager = viewPager;
            RemoveAllTabs();
            var a = viewPager?.Adapter;
            if (a == null) return;
            for (int i = 0; i < a.Count; i++) { var t = NewTab(); t.SetText(a.GetPageTitle(i)); AddTab(t); }
            viewPager.PageSelected += (s, e) => { var t = GetTabAt(e.Position); if (t != null && t != selected) Choose(t, false); };
            var cur = GetTabAt(viewPager.CurrentItem);
            if (cur != null && cur != selected) Choose(cur, false);
        }

        internal void Choose(Tab tab, bool movePager)
        {
            if (tab == selected) { TabReselected?.Invoke(this, new TabReselectedEventArgs(tab)); return; }
            var old = selected;
            selected = tab;
            if (old != null) TabUnselected?.Invoke(this, new TabUnselectedEventArgs(old));
            TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
            if (movePager && pager != null) pager.SetCurrentItem(tab.Position, true);
        }

        internal override bool DumpChildren => false;
        protected internal override string Describe()
            => "Tabs" + (Id != NoId ? " #" + ResourceTable.NameOf(Id) : "") + ": " + string.Join(" | ", tabs.Select(t => (t == selected ? "[" : "") + (t.Position + 1) + " " + (t.Text ?? (t.CustomView != null ? AndroidHost.Dump(t.CustomView).Trim().Replace(System.Environment.NewLine, " ") : "")) + (t == selected ? "]" : "")));

        public class Tab : Java.Lang.Object
        {
            internal Tab(TabLayout parent) { Parent = parent; View = new TabView(parent.Context, this); }
            public TabLayout Parent { get; internal set; }
            public View View { get; }
            public string Text { get; private set; }
            public View CustomView { get; private set; }
            public Java.Lang.Object Tag { get; set; }
            public int Position => Parent?.tabs.IndexOf(this) ?? -1;
            public bool IsSelected => Parent?.selected == this;
            public Tab SetText(string text) { Text = text; return this; }
            public Tab SetIcon(int resId) => this;
            public Tab SetCustomView(View view) { CustomView = view; if (view != null) { (view.Parent as ViewGroup)?.RemoveView(view); ((ViewGroup)View).AddView(view); } return this; }
            public Tab SetCustomView(int layoutResId) => SetCustomView(LayoutInflater.From(View.Context).Inflate(layoutResId, null));
            public void Select() => Parent?.Choose(this, true);
        }

        sealed class TabView : LinearLayout
        {
            readonly Tab tab;
            public TabView(Context c, Tab tab) : base(c) { this.tab = tab; Click += (s, e) => tab.Select(); }
            protected internal override string Describe() => "Tab \"" + tab.Text + "\" [tap]";
        }

        public class TabSelectedEventArgs : EventArgs { public TabSelectedEventArgs(Tab tab) { Tab = tab; } public Tab Tab { get; } }
        public class TabUnselectedEventArgs : EventArgs { public TabUnselectedEventArgs(Tab tab) { Tab = tab; } public Tab Tab { get; } }
        public class TabReselectedEventArgs : EventArgs { public TabReselectedEventArgs(Tab tab) { Tab = tab; } public Tab Tab { get; } }
    }
}

namespace Google.Android.Material.AppBar
{
    public class AppBarLayout : LinearLayout
    {
        readonly List<IOnOffsetChangedListener> listeners = new List<IOnOffsetChangedListener>();
        public AppBarLayout(Context context) : base(context) { }
        public AppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AppBarLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public int TotalScrollRange => 0;
        public void AddOnOffsetChangedListener(IOnOffsetChangedListener l) { listeners.Add(l); LayoutPass.Request(l, () => l.OnOffsetChanged(this, 0)); }
        public void RemoveOnOffsetChangedListener(IOnOffsetChangedListener l) => listeners.Remove(l);
        public void SetExpanded(bool expanded) { foreach (var l in listeners.ToList()) l.OnOffsetChanged(this, 0); }
        public interface IOnOffsetChangedListener : IJavaObject { void OnOffsetChanged(AppBarLayout appBarLayout, int verticalOffset); }
    }

    public class CollapsingToolbarLayout : FrameLayout
    {
        public CollapsingToolbarLayout(Context context) : base(context) { }
        public CollapsingToolbarLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected CollapsingToolbarLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public string Title { get; set; }
        public Typeface CollapsedTitleTypeface { get; set; }
        public Typeface ExpandedTitleTypeface { get; set; }
        public void SetTitle(string title) => Title = title;
        public void SetExpandedTitleTextColor(global::Android.Content.Res.ColorStateList colors) { }
        public void SetCollapsedTitleTextColor(Color color) { }
        protected internal override string Describe() => base.Describe() + " \"" + Title + "\"";
    }
}

namespace Google.Android.Material.FloatingActionButton
{
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected FloatingActionButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public void Show() => Visibility = ViewStates.Visible;
        public void Hide() => Visibility = ViewStates.Gone;
    }
}

namespace Google.Android.Material.Snackbar
{
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthShort = -1;
        public const int LengthLong = 0;
        public const int LengthIndefinite = -2;
        readonly string text;
        string action;
        Snackbar(View parent, string text) { this.text = text; View = new FrameLayout(parent?.Context); }
        /// <summary>The snackbar's own layout (the app colours it); not put into the view tree.</summary>
        public View View { get; }
        public static Snackbar Make(View view, string text, int duration) => new Snackbar(view, text);
        public static Snackbar Make(View view, Java.Lang.ICharSequence text, int duration) => new Snackbar(view, text?.ToString());
        public Snackbar SetAction(string text, Action<View> clickHandler) { action = text; return this; }
        public Snackbar SetActionTextColor(Color color) => this;
        public void Show() => AndroidHost.Message("snackbar: " + text + (action != null ? " [" + action + "]" : ""));
        public void Dismiss() { }
    }
}

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
    }

    /// <summary>Play services are present.</summary>
    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
        public bool IsUserResolvableError(int errorCode) => false;
        public string GetErrorString(int errorCode) => errorCode == ConnectionResult.Success ? "SUCCESS" : "SERVICE_MISSING";
        public Dialog GetErrorDialog(Activity activity, int errorCode, int requestCode) => new Dialog(activity);
    }
}

namespace Android.Gms.Tasks
{
    public class Task : Java.Lang.Object
    {
        public bool IsSuccessful => true;
        public bool IsComplete => true;
        public Java.Lang.Object Result { get; internal set; }
    }
}

namespace Android.Gms.Location
{
    public class LocationRequest : Java.Lang.Object
    {
        public const int PriorityHighAccuracy = 100;
        public const int PriorityBalancedPowerAccuracy = 102;
        public const int PriorityLowPower = 104;
        public const int PriorityNoPower = 105;
        public static LocationRequest Create() => new LocationRequest();
        public int Priority { get; private set; } = PriorityBalancedPowerAccuracy;
        public long Interval { get; private set; } = 3600000;
        public long FastestInterval { get; private set; }
        public float SmallestDisplacement { get; private set; }
        public LocationRequest SetPriority(int priority) { Priority = priority; return this; }
        public LocationRequest SetInterval(long millis) { Interval = millis; return this; }
        public LocationRequest SetFastestInterval(long millis) { FastestInterval = millis; return this; }
        public LocationRequest SetSmallestDisplacement(float meters) { SmallestDisplacement = meters; return this; }
    }

    public class LocationResult : Java.Lang.Object
    {
        public LocationResult(IList<global::Android.Locations.Location> locations) { Locations = locations; }
        public IList<global::Android.Locations.Location> Locations { get; }
        public global::Android.Locations.Location LastLocation => Locations.LastOrDefault();
    }

    public class LocationAvailability : Java.Lang.Object
    {
        public bool IsLocationAvailable => global::Android.Locations.LocationManager.Enabled;
    }

    public class LocationCallback : Java.Lang.Object
    {
        public LocationCallback() { }
        protected LocationCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public event EventHandler<LocationCallbackResultEventArgs> LocationResult;
        public event EventHandler<LocationCallbackAvailabilityEventArgs> LocationAvailability;
        public virtual void OnLocationResult(LocationResult result) => LocationResult?.Invoke(this, new LocationCallbackResultEventArgs(result));
        public virtual void OnLocationAvailability(LocationAvailability availability) => LocationAvailability?.Invoke(this, new LocationCallbackAvailabilityEventArgs(availability));
    }

    public class LocationCallbackResultEventArgs : EventArgs { public LocationCallbackResultEventArgs(LocationResult r) { Result = r; } public LocationResult Result { get; } }
    public class LocationCallbackAvailabilityEventArgs : EventArgs { public LocationCallbackAvailabilityEventArgs(LocationAvailability a) { Availability = a; } public LocationAvailability Availability { get; } }

    /// <summary>The fused provider: each fix the host gives (LocationManager.SetFix) reaches every requested callback.</summary>
    public class FusedLocationProviderClient : Java.Lang.Object
    {
        static readonly List<LocationCallback> callbacks = new List<LocationCallback>();
        internal static void Reset() { lock (callbacks) callbacks.Clear(); lock (ActivityRecognitionClient.Requests) ActivityRecognitionClient.Requests.Clear(); }
        static FusedLocationProviderClient()
        {
            global::Android.Locations.LocationManager.Fix += l =>
            {
                List<LocationCallback> cbs;
                lock (callbacks) cbs = callbacks.ToList();
                foreach (var c in cbs) c.OnLocationResult(new LocationResult(new List<global::Android.Locations.Location> { l }));
            };
        }

        public System.Threading.Tasks.Task<global::Android.Locations.Location> GetLastLocationAsync() => System.Threading.Tasks.Task.FromResult(global::Android.Locations.LocationManager.Last);
        public Android.Gms.Tasks.Task RequestLocationUpdates(LocationRequest request, LocationCallback callback, Looper looper)
        {
            lock (callbacks) if (!callbacks.Contains(callback)) callbacks.Add(callback);
            callback.OnLocationAvailability(new LocationAvailability());
            return new Android.Gms.Tasks.Task();
        }
        public System.Threading.Tasks.Task RequestLocationUpdatesAsync(LocationRequest request, LocationCallback callback) { RequestLocationUpdates(request, callback, null); return System.Threading.Tasks.Task.CompletedTask; }
        public System.Threading.Tasks.Task RequestLocationUpdatesAsync(LocationRequest request, LocationCallback callback, Looper looper) { RequestLocationUpdates(request, callback, looper); return System.Threading.Tasks.Task.CompletedTask; }
        public Android.Gms.Tasks.Task RemoveLocationUpdates(LocationCallback callback) { lock (callbacks) callbacks.Remove(callback); return new Android.Gms.Tasks.Task(); }
        public System.Threading.Tasks.Task RemoveLocationUpdatesAsync(LocationCallback callback) { RemoveLocationUpdates(callback); return System.Threading.Tasks.Task.CompletedTask; }
    }

    public class LocationSettingsRequest : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public Builder AddLocationRequest(LocationRequest r) => this;
            public LocationSettingsRequest Build() => new LocationSettingsRequest();
        }
    }

    public class SettingsClient : Java.Lang.Object
    {
        public Android.Gms.Tasks.Task CheckLocationSettings(LocationSettingsRequest request) => new Android.Gms.Tasks.Task();
    }

    public static class LocationServices
    {
        public static FusedLocationProviderClient GetFusedLocationProviderClient(Context context) => new FusedLocationProviderClient();
        public static FusedLocationProviderClient GetFusedLocationProviderClient(Activity activity) => new FusedLocationProviderClient();
        public static SettingsClient GetSettingsClient(Context context) => new SettingsClient();
        public static SettingsClient GetSettingsClient(Activity activity) => new SettingsClient();
    }

    public class DetectedActivity : Java.Lang.Object
    {
        public const int InVehicle = 0;
        public const int OnBicycle = 1;
        public const int OnFoot = 2;
        public const int Still = 3;
        public const int Unknown = 4;
        public const int Tilting = 5;
        public const int Walking = 7;
        public const int Running = 8;
        public DetectedActivity(int type, int confidence) { Type = type; Confidence = confidence; }
        public int Type { get; }
        public int Confidence { get; }
    }

    public class ActivityRecognitionResult : Java.Lang.Object, IParcelable
    {
        const string Extra = "com.google.android.location.internal.EXTRA_ACTIVITY_RESULT";
        public ActivityRecognitionResult(IList<DetectedActivity> probable) { ProbableActivities = probable; }
        public IList<DetectedActivity> ProbableActivities { get; }
        public DetectedActivity MostProbableActivity => ProbableActivities.OrderByDescending(a => a.Confidence).FirstOrDefault();
        public static bool HasResult(Intent intent) => intent?.HasExtra(Extra) ?? false;
        public static ActivityRecognitionResult ExtractResult(Intent intent) => HasResult(intent) ? (ActivityRecognitionResult)intent.GetParcelableExtra(Extra) : null;
        /// <summary>The host reports a detected activity: the pending intent of every requester gets it.</summary>
        public static void Report(int type, int confidence)
        {
            foreach (var pi in ActivityRecognitionClient.Requests.ToList())
            {
                pi.Intent.PutExtra(Extra, new ActivityRecognitionResult(new List<DetectedActivity> { new DetectedActivity(type, confidence) }));
                pi.Send();
            }
        }
    }

    public class ActivityRecognitionClient : Java.Lang.Object
    {
        internal static readonly List<PendingIntent> Requests = new List<PendingIntent>();
        public Android.Gms.Tasks.Task RequestActivityUpdates(long detectionIntervalMillis, PendingIntent callbackIntent) { lock (Requests) Requests.Add(callbackIntent); return new Android.Gms.Tasks.Task(); }
        public Android.Gms.Tasks.Task RemoveActivityUpdates(PendingIntent callbackIntent) { lock (Requests) Requests.Remove(callbackIntent); return new Android.Gms.Tasks.Task(); }
    }

    public static class ActivityRecognition
    {
        public static ActivityRecognitionClient GetClient(Context context) => new ActivityRecognitionClient();
    }
}

namespace Bumptech.Glide
{
    /// <summary>Image loading: the source (resource id, path, file, url) is given to the ImageView at once.</summary>
    public class Glide : Java.Lang.Object
    {
        public static RequestManager With(Context context) => new RequestManager();
        public static RequestManager With(Activity activity) => new RequestManager();
        public static RequestManager With(AndroidX.Fragment.App.Fragment fragment) => new RequestManager();
        public static RequestManager With(AndroidX.Fragment.App.FragmentActivity activity) => new RequestManager();
        public static RequestManager With(View view) => new RequestManager();
    }

    public class RequestManager : Java.Lang.Object
    {
        public RequestBuilder Load(int resourceId) => new RequestBuilder(resourceId);
        public RequestBuilder Load(string path) => new RequestBuilder(path);
        public RequestBuilder Load(Java.IO.File file) => new RequestBuilder(file?.AbsolutePath);
        public RequestBuilder Load(global::Android.Net.Uri uri) => new RequestBuilder(uri?.ToString());
        public RequestBuilder Load(Bitmap bitmap) => new RequestBuilder(bitmap);
        public RequestBuilder Load(Java.Lang.Object model) => new RequestBuilder(model?.ToString());
    }

    public class RequestBuilder : Java.Lang.Object
    {
        readonly object model;
        internal RequestBuilder(object model) { this.model = model; }
        public RequestBuilder Thumbnail(float sizeMultiplier) => this;
        public RequestBuilder Placeholder(int resourceId) => this;
        public RequestBuilder Error(int resourceId) => this;
        public RequestBuilder CenterCrop() => this;
        public RequestBuilder Apply(Java.Lang.Object options) => this;
        public void Into(ImageView view)
        {
            if (view == null) return;
            switch (model)
            {
                case int id: view.SetImageResource(id); break;
                case Bitmap b: view.SetImageBitmap(b); break;
                case string s: view.SetImageURI(global::Android.Net.Uri.Parse(s)); break;
                default: view.SetImageURI(null); break;
            }
        }
    }
}

namespace Com.Bumptech.Glide
{
    public class Glide : global::Bumptech.Glide.Glide { }
}

namespace De.Hdodenhof.CircleImageView
{
    public class CircleImageView : ImageView
    {
        public CircleImageView(Context context) : base(context) { }
        public CircleImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CircleImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected CircleImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public int BorderWidth { get; set; }
        public Color BorderColor { get; set; }
    }
}

namespace MikePhil.Charting.Data
{
    public class Entry : Java.Lang.Object
    {
        public Entry(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class LineDataSet : Java.Lang.Object
    {
        public LineDataSet(IList<Entry> yVals, string label) { Entries = yVals; Label = label; }
        public IList<Entry> Entries { get; }
        public string Label { get; }
        public MikePhil.Charting.Formatter.ValueFormatter ValueFormatter { get; set; }
        public Typeface ValueTypeface { get; set; }
        public Mode LineMode { get; private set; } = Mode.Linear;
        public void SetMode(Mode mode) => LineMode = mode;
        public void SetColors(params int[] colors) { }
        public void SetColors(IList<Java.Lang.Integer> colors) { }
        public void SetCircleColors(params int[] colors) { }
        public void SetCircleColors(int[] colors, Context c) { }
        public void SetColors(int[] colors, Context c) { }
        public void SetCircleColors(IList<Java.Lang.Integer> colors) { }
        public void SetValueTextColors(IList<Java.Lang.Integer> colors) { }
        public sealed class Mode : Java.Lang.Object
        {
            Mode() { }
            public static readonly Mode Linear = new Mode();
            public static readonly Mode Stepped = new Mode();
            public static readonly Mode CubicBezier = new Mode();
            public static readonly Mode HorizontalBezier = new Mode();
        }
    }

    public class LineData : Java.Lang.Object
    {
        public LineData(params LineDataSet[] dataSets) { DataSets = dataSets; }
        public LineData(IList<LineDataSet> dataSets) { DataSets = dataSets.ToArray(); }
        public LineDataSet[] DataSets { get; }
    }
}

namespace MikePhil.Charting.Formatter
{
    public abstract class ValueFormatter : Java.Lang.Object
    {
        protected ValueFormatter() { }
        protected ValueFormatter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual string GetFormattedValue(float value) => value.ToString();
    }
}

namespace MikePhil.Charting.Components
{
    public class ComponentBase : Java.Lang.Object
    {
        public bool Enabled { get; set; } = true;
        public int TextColor { get; set; }
        public Typeface Typeface { get; set; }
        public float TextSize { get; set; }
    }

    public class AxisBase : ComponentBase
    {
        public MikePhil.Charting.Formatter.ValueFormatter ValueFormatter { get; set; }
        public float Granularity { get; set; }
    }

    public class XAxis : AxisBase
    {
        public float LabelRotationAngle { get; set; }
        public XAxisPosition Position { get; set; } = XAxisPosition.Top;
        public sealed class XAxisPosition : Java.Lang.Object
        {
            XAxisPosition() { }
            public static readonly XAxisPosition Top = new XAxisPosition();
            public static readonly XAxisPosition Bottom = new XAxisPosition();
            public static readonly XAxisPosition BothSided = new XAxisPosition();
        }
    }

    public class YAxis : AxisBase { }
    public class Description : ComponentBase { public string Text { get; set; } }
    public class Legend : ComponentBase { }
}

namespace MikePhil.Charting.Charts
{
    /// <summary>A line chart: keeps its data; the dump shows the values (formatted by the X/Y formatters).</summary>
    public class LineChart : ViewGroup
    {
        public LineChart(Context context) : base(context) { }
        public LineChart(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected LineChart(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public MikePhil.Charting.Data.LineData Data { get; set; }
        public MikePhil.Charting.Components.XAxis XAxis { get; } = new MikePhil.Charting.Components.XAxis();
        public MikePhil.Charting.Components.YAxis AxisLeft { get; } = new MikePhil.Charting.Components.YAxis();
        public MikePhil.Charting.Components.YAxis AxisRight { get; } = new MikePhil.Charting.Components.YAxis();
        public MikePhil.Charting.Components.Description Description { get; } = new MikePhil.Charting.Components.Description();
        public MikePhil.Charting.Components.Legend Legend { get; } = new MikePhil.Charting.Components.Legend();
        public bool AutoScaleMinMaxEnabled { get; set; }
        public void SetTouchEnabled(bool enabled) { }
        public void SetDrawBorders(bool enabled) { }
        public void SetDrawGridBackground(bool enabled) { }
        public void SetPinchZoom(bool enabled) { }
        public void AnimateX(int durationMillis) { }
        public void AnimateY(int durationMillis) { }

        protected internal override string Describe()
        {
            var set = Data?.DataSets.FirstOrDefault();
            if (set == null) return base.Describe() + " (no data)";
            string X(float v) => XAxis.ValueFormatter?.GetFormattedValue(v) ?? v.ToString();
            string Y(float v) => AxisLeft.ValueFormatter?.GetFormattedValue(v) ?? v.ToString();
            return base.Describe() + ": " + string.Join(", ", set.Entries.Select(e => X(e.X) + "=" + Y(e.Y)));
        }
    }
}
