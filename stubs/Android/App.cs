// Stand-in for Android.App: activities with their lifecycle run by AndroidHost, the application,
// services, dialogs (recorded for the host), notifications (written to the host's messages),
// pending intents and alarms (timers that send the intent).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }
    public enum StartCommandResult { StickyCompatibility = 0, Sticky = 1, NotSticky = 2, RedeliverIntent = 3 }
    [Flags] public enum StartCommandFlags { None = 0, Redelivery = 1, Retry = 2 }
    public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }
    public enum AlarmType { RtcWakeup = 0, Rtc = 1, ElapsedRealtimeWakeup = 2, ElapsedRealtime = 3 }
    [Flags] public enum PendingIntentFlags { OneShot = 1073741824, NoCreate = 536870912, CancelCurrent = 268435456, UpdateCurrent = 134217728, Immutable = 67108864, Mutable = 33554432 }
    [Flags] public enum NotificationFlags { None = 0, OngoingEvent = 2, NoClear = 32, AutoCancel = 16, ForegroundService = 64 }

    public class Activity : Context
    {
        internal Intent intent;
        internal Activity caller;
        internal int requestCode = -1;
        internal Result resultCode = Result.Canceled;
        internal Intent resultData;
        internal bool started, resumed, destroyed, finishing, menuBuilt;
        Window window;
        Menu optionsMenu;

        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Intent Intent { get => intent ?? (intent = new Intent()); set => intent = value; }
        public string Title { get; set; }
        public Window Window => window ?? (window = new Window(this));
        public virtual LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        public bool IsFinishing => finishing;
        public bool IsDestroyed => destroyed;
        public ComponentName CallingActivity => caller != null && requestCode >= 0 ? new ComponentName(caller, caller.GetType()) : null;
        public View CurrentFocus => Window.CurrentFocus;
        public Application Application => AndroidHost.App;
        public ScreenOrientation RequestedOrientation { get; set; }
        /// <summary>The options menu (built after the first OnResume) that the host can select from.</summary>
        public Menu OptionsMenu => optionsMenu;

        protected internal virtual void OnCreate(Bundle savedInstanceState) { Title = Title ?? ActivityLabel(GetType()); }
        protected internal virtual void OnStart() { started = true; }
        protected internal virtual void OnResume()
        {
            resumed = true;
            if (!menuBuilt) { menuBuilt = true; InvalidateOptionsMenu(); }
        }
        protected internal virtual void OnPause() { resumed = false; }
        protected internal virtual void OnStop() { started = false; }
        protected internal virtual void OnDestroy() { }
        protected internal virtual void OnRestart() { }
        protected internal virtual void OnSaveInstanceState(Bundle outState) { }
        protected internal virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
        protected virtual void OnNewIntent(Intent intent) { }
        public virtual void OnAttachedToWindow() { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back) { OnBackPressed(); return true; }
            return false;
        }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }

        public void InvalidateOptionsMenu()
        {
            var m = NewOptionsMenu();
            if (OnCreateOptionsMenu(m)) { OnPrepareOptionsMenu(m); optionsMenu = m; }
        }

        internal virtual Menu NewOptionsMenu() => new Menu();

        /// <summary>The host's choice of an options menu item (by id).</summary>
        public bool SelectMenuItem(int itemId)
        {
            var item = optionsMenu?.FindItem(itemId) ?? new MenuItem(itemId, null);
            return OnOptionsItemSelected(item);
        }

        internal static string ActivityLabel(Type t) => ((ActivityAttribute)Attribute.GetCustomAttribute(t, typeof(ActivityAttribute)))?.Label;

        public virtual void SetContentView(int layoutResID) { Window.SetContentView(layoutResID); OnContentChanged(); }
        public virtual void SetContentView(View view) { Window.SetContentView(view); OnContentChanged(); }
        public virtual void OnContentChanged() { }
        public View FindViewById(int id) => Window.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Window.FindViewById(id) as T;
        public void SetTitle(int titleId) => Title = GetString(titleId);
        public bool RequestWindowFeature(WindowFeatures featureId) => true;

        public void RunOnUiThread(Action action) => action();
        public void RunOnUiThread(Java.Lang.IRunnable action) => action.Run();

        public void SetResult([GeneratedEnum] Result resultCode) { this.resultCode = resultCode; resultData = null; }
        public void SetResult([GeneratedEnum] Result resultCode, Intent data) { this.resultCode = resultCode; resultData = data; }

        public virtual void Finish()
        {
            if (finishing) return;
            finishing = true;
            AndroidHost.Finished(this);
        }

        public void FinishAffinity() { foreach (var a in AndroidHost.Activities.ToList()) a.Finish(); }
        public void FinishAndRemoveTask() => Finish();
        public bool MoveTaskToBack(bool nonRoot) => true;

        public virtual void StartActivityForResult(Intent intent, int requestCode) => AndroidHost.StartActivity(this, intent, requestCode);
        public virtual void StartActivityForResult(Type activityType, int requestCode) => StartActivityForResult(new Intent(this, activityType), requestCode);

        /// <summary>The stand-in grants every permission asked for.</summary>
        public void RequestPermissions(string[] permissions, int requestCode)
            => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(_ => Permission.Granted).ToArray());
        public Permission CheckSelfPermission(string permission) => Permission.Granted;
        public bool ShouldShowRequestPermissionRationale(string permission) => false;
    }

    public class Application : Context
    {
        public Application() { }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>The application context (the running Application, or the first activity).</summary>
        public static Context Context => AndroidHost.AppContext;
        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
        public virtual void OnLowMemory() { }
    }

    public abstract class Service : Context
    {
        internal readonly List<IServiceConnection> connections = new List<IServiceConnection>();
        int startId;
        bool unbound, foreground;

        protected Service() { }
        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public abstract IBinder OnBind(Intent intent);
        public virtual bool OnUnbind(Intent intent) => false;
        public virtual void OnRebind(Intent intent) { }
        public virtual void OnDestroy() { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnTaskRemoved(Intent rootIntent) { }

        internal void Dispatch(Intent intent) { stopAsked = false; OnStartCommand(intent, StartCommandFlags.None, Interlocked.Increment(ref startId)); }

        internal IBinder Bind(Intent intent, IServiceConnection conn)
        {
            lock (connections) connections.Add(conn);
            if (unbound) { unbound = false; OnRebind(intent); }
            return OnBind(intent);
        }

        internal void Unbind(IServiceConnection conn)
        {
            bool last;
            lock (connections) { connections.Remove(conn); last = connections.Count == 0; }
            if (last) { unbound = OnUnbind(new Intent(this, GetType())); if (stopAsked) StopSelf(); }
        }

        bool stopAsked;

        public void StartForeground(int id, Notification notification)
        {
            foreground = true;
            ((NotificationManager)GetSystemService(NotificationService)).Notify(id, notification);
        }
        public void StartForeground(int id, Notification notification, ForegroundService type) => StartForeground(id, notification);
        public void StopForeground(bool removeNotification) { foreground = false; }
        public void StopForeground(StopForegroundFlags flags) { foreground = false; }

        /// <summary>Stops the service, or once its last client unbinds (a bound service lives on).</summary>
        public void StopSelf()
        {
            stopAsked = true;
            lock (connections) if (connections.Count > 0) return;
            bool had;
            lock (AndroidHost.Sync) had = AndroidHost.Services.Remove(this);
            if (had) OnDestroy();
        }
        public void StopSelf(int startId) => StopSelf();
        public bool StopSelfResult(int startId) { StopSelf(); return true; }
    }

    [Flags] public enum StopForegroundFlags { Detach = 2, Remove = 1 }

    /// <summary>Handles each start intent on a pool thread, one after the other.</summary>
    public abstract class IntentService : Service
    {
        readonly object gate = new object();
        protected IntentService() { }
        protected IntentService(string name) { }
        protected IntentService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        protected abstract void OnHandleIntent(Intent intent);
        public override IBinder OnBind(Intent intent) => null;
        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            Task.Run(() => { lock (gate) OnHandleIntent(intent); });
            return StartCommandResult.NotSticky;
        }
    }

    /// <summary>A dialog window: its content view is shown by the host while it is in AndroidHost.Dialogs.</summary>
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        readonly Context context;
        Window window;
        public Dialog(Context context) { this.context = context; }
        public Dialog(Context context, int themeResId) : this(context) { }
        protected Dialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context => context;
        public Window Window => window ?? (window = new Window(context));
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;
        public string Title { get; private set; }
        public LayoutInflater LayoutInflater => LayoutInflater.From(context);
        /// <summary>What the host shows for this dialog.</summary>
        public View ContentView => window?.DecorView;
        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public event EventHandler ShowEvent;
        public event EventHandler<DialogKeyEventArgs> KeyPress;
        IDialogInterfaceOnKeyListener keyListener;
        IDialogInterfaceOnDismissListener dismissListener;

        public void SetContentView(int layoutResID) => Window.SetContentView(layoutResID);
        public void SetContentView(View view) => Window.SetContentView(view);
        public View FindViewById(int id) => Window.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Window.FindViewById(id) as T;
        public void SetTitle(string title) => Title = title;
        public void SetCancelable(bool flag) => Cancelable = flag;
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public bool RequestWindowFeature(int featureId) => true;
        public void SetOnKeyListener(IDialogInterfaceOnKeyListener l) => keyListener = l;
        public void SetOnDismissListener(IDialogInterfaceOnDismissListener l) => dismissListener = l;

        public virtual void Show()
        {
            if (IsShowing) return;
            IsShowing = true;
            lock (AndroidHost.Sync) AndroidHost.Dialogs.Add(this);
            OnShowing();
            AndroidHost.Message("dialog: " + Summary());
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnShowing() { }

        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            lock (AndroidHost.Sync) AndroidHost.Dialogs.Remove(this);
            dismissListener?.OnDismiss(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The back key or a touch outside: cancels when the dialog is cancelable.</summary>
        public virtual void Cancel()
        {
            var ev = new KeyEvent(KeyEventActions.Up, Keycode.Back);
            if (keyListener != null && keyListener.OnKey(this, Keycode.Back, ev)) return;
            if (KeyPress != null) { var a = new DialogKeyEventArgs(Keycode.Back, ev); KeyPress(this, a); if (a.Handled) return; }
            if (!Cancelable) return;
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        /// <summary>The dialog's texts on one line (buttons in brackets).</summary>
        public string Summary()
        {
            var texts = ContentView?.Flatten().OfType<TextView>().Where(t => t.IsShown && t.Text.Length > 0)
                .Select(t => t is Button ? "[" + t.Text + "]" : t.Text).ToList() ?? new List<string>();
            if (Title != null && (texts.Count == 0 || texts[0] != Title)) texts.Insert(0, Title);
            return texts.Count > 0 ? string.Join(" | ", texts) : "(" + GetType().Name + ")";
        }

        /// <summary>The dialog as text for the host's screen dump.</summary>
        public virtual string Describe()
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("<dialog" + (Title != null ? " " + Title : "") + ">");
            if (ContentView != null) sb.Append(AndroidHost.Dump(ContentView));
            return sb.ToString();
        }
    }

    public class DialogKeyEventArgs : EventArgs
    {
        public DialogKeyEventArgs(Keycode keyCode, KeyEvent e) { KeyCode = keyCode; Event = e; }
        public Keycode KeyCode { get; }
        public KeyEvent Event { get; }
        public bool Handled { get; set; }
    }

    /// <summary>Builder shared by Android.App.AlertDialog and AndroidX's AlertDialog.</summary>
    public abstract class AlertDialogBuilderBase<TBuilder, TDialog> : Java.Lang.Object
        where TBuilder : AlertDialogBuilderBase<TBuilder, TDialog> where TDialog : AlertDialog
    {
        readonly Context context;
        string title, message;
        View view;
        int viewRes;
        bool cancelable = true;
        readonly Dictionary<int, (string Text, Action<IDialogInterface, int> Click)> buttons = new Dictionary<int, (string, Action<IDialogInterface, int>)>();
        EventHandler<DialogClickEventArgs> itemsHandler;
        string[] items;

        protected AlertDialogBuilderBase(Context context) { this.context = context; }
        protected abstract TDialog NewDialog(Context context);
        TBuilder Me => (TBuilder)this;
        public Context Context => context;

        public TBuilder SetTitle(string title) { this.title = title; return Me; }
        public TBuilder SetTitle(int titleId) => SetTitle(context.GetString(titleId));
        public TBuilder SetMessage(string message) { this.message = message; return Me; }
        public TBuilder SetMessage(int messageId) => SetMessage(context.GetString(messageId));
        public TBuilder SetCancelable(bool cancelable) { this.cancelable = cancelable; return Me; }
        public TBuilder SetView(View view) { this.view = view; return Me; }
        public TBuilder SetView(int layoutResId) { viewRes = layoutResId; return Me; }
        public TBuilder SetIcon(int iconId) => Me;
        public TBuilder SetIcon(Drawable icon) => Me;
        public TBuilder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { this.items = items; itemsHandler = handler; return Me; }
        TBuilder Button(int which, string text, Action<IDialogInterface, int> click) { buttons[which] = (text, click); return Me; }
        public TBuilder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogInterface.ButtonPositive, text, (d, w) => handler?.Invoke(d, new DialogClickEventArgs(w)));
        public TBuilder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) => Button(DialogInterface.ButtonPositive, text, (d, w) => listener?.OnClick(d, w));
        public TBuilder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(context.GetString(textId), handler);
        public TBuilder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogInterface.ButtonNegative, text, (d, w) => handler?.Invoke(d, new DialogClickEventArgs(w)));
        public TBuilder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener) => Button(DialogInterface.ButtonNegative, text, (d, w) => listener?.OnClick(d, w));
        public TBuilder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(context.GetString(textId), handler);
        public TBuilder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogInterface.ButtonNeutral, text, (d, w) => handler?.Invoke(d, new DialogClickEventArgs(w)));
        public TBuilder SetNeutralButton(string text, IDialogInterfaceOnClickListener listener) => Button(DialogInterface.ButtonNeutral, text, (d, w) => listener?.OnClick(d, w));
        public TBuilder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNeutralButton(context.GetString(textId), handler);

        /// <summary>Builds the dialog's view tree: title, message, custom view, items, buttons (ids android:id/button1..3).</summary>
        public TDialog Create()
        {
            var d = NewDialog(context);
            d.SetTitle(title);
            d.SetCancelable(cancelable);
            var root = new LinearLayout(context);
            if (title != null) root.AddView(new TextView(context) { Text = title });
            if (message != null) root.AddView(d.messageView = new TextView(context) { Text = message, Id = Android.Resource.Id.Message });
            if (viewRes != 0) view = LayoutInflater.From(context).Inflate(viewRes, null);
            if (view != null) { (view.Parent as ViewGroup)?.RemoveView(view); root.AddView(view); }
            if (items != null)
                for (int i = 0; i < items.Length; i++)
                {
                    int which = i;
                    var item = new TextView(context) { Text = items[i] };
                    item.Click += (s, e) => { itemsHandler?.Invoke(d, new DialogClickEventArgs(which)); d.Dismiss(); };
                    root.AddView(item);
                }
            foreach (var b in buttons.OrderBy(b => b.Key))
            {
                var btn = new Button(context) { Text = b.Value.Text, Id = b.Key == DialogInterface.ButtonPositive ? Android.Resource.Id.Button1 : b.Key == DialogInterface.ButtonNegative ? Android.Resource.Id.Button2 : Android.Resource.Id.Button3 };
                var click = b.Value.Click;
                int which = b.Key;
                btn.Click += (s, e) => { click?.Invoke(d, which); d.Dismiss(); };
                root.AddView(btn);
            }
            d.SetContentView(root);
            return d;
        }

        public TDialog Show()
        {
            var d = Create();
            d.Show();
            return d;
        }
    }

    public class AlertDialog : Dialog
    {
        internal TextView messageView;
        protected internal AlertDialog(Context context) : base(context) { }
        protected AlertDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public void SetMessage(string message) { if (messageView != null) messageView.Text = message; }
        public void SetView(View view)
        {
            var root = (ViewGroup)(ContentView?.GetChildAt0() ?? null);
            if (root == null) { SetContentView(view); return; }
            (view.Parent as ViewGroup)?.RemoveView(view);
            root.AddView(view, root.ChildCount - root.Children.Count(c => c is Button));
        }
        public Button GetButton(int whichButton)
            => ContentView?.FindViewById(whichButton == DialogInterface.ButtonPositive ? Android.Resource.Id.Button1 : whichButton == DialogInterface.ButtonNegative ? Android.Resource.Id.Button2 : Android.Resource.Id.Button3) as Button;

        public class Builder : AlertDialogBuilderBase<Builder, AlertDialog>
        {
            public Builder(Context context) : base(context) { }
            public Builder(Context context, int themeResId) : base(context) { }
            protected override AlertDialog NewDialog(Context context) => new AlertDialog(context);
        }
    }

    internal static class ViewExtensions
    {
        public static View GetChildAt0(this View v) => (v as ViewGroup)?.GetChildAt(0);
    }

    public class PendingIntent : Java.Lang.Object
    {
        enum Kind { Activity, Broadcast, Service }
        readonly Kind kind;
        readonly Context context;
        public Intent Intent { get; }
        PendingIntent(Kind kind, Context context, Intent intent) { this.kind = kind; this.context = context; Intent = intent; }
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent(Kind.Activity, context, intent);
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent(Kind.Broadcast, context, intent);
        public static PendingIntent GetService(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent(Kind.Service, context, intent);
        public static PendingIntent GetForegroundService(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent(Kind.Service, context, intent);

        /// <summary>Performs the intent as its kind says.</summary>
        public void Send()
        {
            switch (kind)
            {
                case Kind.Activity: AndroidHost.StartActivity(context, Intent, -1); break;
                case Kind.Broadcast: AndroidHost.Broadcast(Intent); break;
                case Kind.Service: AndroidHost.StartService(context, Intent); break;
            }
        }
        public void Cancel() { }
    }

    /// <summary>Alarms: a timer sends the pending intent at the trigger time.</summary>
    public class AlarmManager : Java.Lang.Object
    {
        readonly List<(PendingIntent Op, Timer Timer)> alarms = new List<(PendingIntent, Timer)>();
        public void Set([GeneratedEnum] AlarmType type, long triggerAtMillis, PendingIntent operation) => Schedule(triggerAtMillis, operation, Timeout.Infinite);
        public void SetExact([GeneratedEnum] AlarmType type, long triggerAtMillis, PendingIntent operation) => Schedule(triggerAtMillis, operation, Timeout.Infinite);
        public void SetExactAndAllowWhileIdle([GeneratedEnum] AlarmType type, long triggerAtMillis, PendingIntent operation) => Schedule(triggerAtMillis, operation, Timeout.Infinite);
        public void SetAndAllowWhileIdle([GeneratedEnum] AlarmType type, long triggerAtMillis, PendingIntent operation) => Schedule(triggerAtMillis, operation, Timeout.Infinite);
        public void SetRepeating([GeneratedEnum] AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation) => Schedule(triggerAtMillis, operation, intervalMillis);
        public void SetInexactRepeating([GeneratedEnum] AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation) => Schedule(triggerAtMillis, operation, intervalMillis);

        void Schedule(long triggerAtMillis, PendingIntent op, long period)
        {
            Cancel(op);
            long due = Math.Max(0, triggerAtMillis - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            if (due > 0x7FFFFFF0L) due = 0x7FFFFFF0L;
            var t = new Timer(_ => op.Send(), null, due, period);
            lock (alarms) alarms.Add((op, t));
        }

        internal void CancelAll()
        {
            lock (alarms) { foreach (var a in alarms) a.Timer.Dispose(); alarms.Clear(); }
        }

        public void Cancel(PendingIntent operation)
        {
            lock (alarms)
            {
                foreach (var a in alarms.Where(a => a.Op == operation || (a.Op.Intent?.Component?.Type != null && a.Op.Intent.Component.Type == operation.Intent?.Component?.Type)).ToList())
                {
                    a.Timer.Dispose();
                    alarms.Remove(a);
                }
            }
        }
    }

    public class Notification : Java.Lang.Object
    {
        public Notification() { }
        public Notification(int icon, string tickerText) { Icon = icon; TickerText = tickerText; }
        public int Icon { get; set; }
        public string TickerText { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public NotificationFlags Flags { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public string ChannelId { get; set; }
        public List<(int Icon, string Title, PendingIntent Intent)> Actions { get; } = new List<(int, string, PendingIntent)>();
        public override string ToString() => (Title ?? TickerText) + (Text != null ? ": " + Text : "");
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, [GeneratedEnum] NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
        public int LockscreenVisibility { get; set; }
        public void EnableVibration(bool v) { }
        public void EnableLights(bool v) { }
        public void SetShowBadge(bool v) { }
        public void SetSound(Android.Net.Uri sound, Java.Lang.Object attrs) { }
    }

    /// <summary>Notifications go to the host's messages; the shown ones are kept by id.</summary>
    public class NotificationManager : Java.Lang.Object
    {
        public const int ImportanceDefault = 3;
        public const int ImportanceHigh = 4;
        public const int ImportanceLow = 2;
        public readonly Dictionary<int, Notification> Shown = new Dictionary<int, Notification>();
        public readonly List<NotificationChannel> Channels = new List<NotificationChannel>();
        public void CreateNotificationChannel(NotificationChannel channel) { lock (Channels) Channels.Add(channel); }
        public void Notify(int id, Notification notification)
        {
            lock (Shown) Shown[id] = notification;
            AndroidHost.Message("notification: " + notification);
        }
        public void Notify(string tag, int id, Notification notification) => Notify(id, notification);
        public void Cancel(int id) { lock (Shown) Shown.Remove(id); }
        public void CancelAll() { lock (Shown) Shown.Clear(); }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public string Name { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool Debuggable { get; set; }
        public string RoundIcon { get; set; }
        public bool UsesCleartextTraffic { get; set; }
        public bool AllowBackup { get; set; }
        public string Icon { get; set; }
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool FullBackupContent { get; set; }
        public bool LargeHeap { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Exported { get; set; }
        public bool Enabled { get; set; }
        public ForegroundService ForegroundServiceType { get; set; }
        public string Permission { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public bool AutoVerify { get; set; }
        public string DataScheme { get; set; }
        public int Priority { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Value { get; set; }
        public string Resource { get; set; }
    }
}

namespace Android.Content.PM
{
    [Flags] public enum ConfigChanges { None = 0, Orientation = 128, ScreenSize = 1024, Keyboard = 16, KeyboardHidden = 32 }
}
