// Stand-in for the Android host (the OS side that a phone provides): it keeps the running activities,
// the app data and assets folders, and a log of what would be shown outside the view tree.
//
// Host API (for a console host such as example/Phone, and for tests):
//   AndroidHost.DataDir / AssetsDir      app data (files, shared_prefs; default ./appdata) and Assets (default <output>/Assets)
//   AndroidHost.Start(app)               a fresh process: clears the host's state, runs Application.OnCreate
//   AndroidHost.Launch(typeof(X))        starts an activity as the launcher would (OnCreate/OnStart/OnResume)
//   AndroidHost.CurrentActivity          the activity on top; AndroidHost.Activities: the back stack
//   AndroidHost.Back()                   the back key: cancels the top dialog, else OnKeyDown(Back)/OnBackPressed
//   AndroidHost.DumpScreen()             the screen as text: activity, menu, view tree (type, id, text, state), dialogs
//   AndroidHost.Messages / TakeMessages  toasts, dialogs, snackbars, notifications, implicit intents as text
//   AndroidHost.FindByIdName(name)       a view in sight by its Resource.Id name ("name#2": the 2nd such view)
//   AndroidHost.Tap(name)                taps that view (or its clickable parent / list item), a menu item, or
//                                        "id#n": tab n of a tab layout, item n of a spinner, row n of a list
//                                        or recycler (from 1), else the n-th such view
//   AndroidHost.Broadcast(intent)        delivers to registered and manifest receivers; Services: running services
//   LocationManager.SetFix(lat, lng)     a GPS fix (reaches location listeners and the fused provider)
// Typing is setting TextView.Text; Spinner.Select(n), AdapterView.PerformItemClick(n), SearchView.SetQuery
// and ItemTouchHelper.Swipe are the other host actions. Work the device does after a frame (spinner
// selection, pager pages, page loads, layout listeners) runs on LayoutPass.Run(), which the host calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public static class AndroidHost
    {
        static string dataDir = Path.GetFullPath("appdata");
        public static string DataDir { get => dataDir; set { dataDir = Path.GetFullPath(value); } }
        public static string AssetsDir { get; set; } = Path.Combine(System.AppContext.BaseDirectory, "Assets");
        public static readonly object Sync = new object();
        public static readonly List<Activity> Activities = new List<Activity>();
        public static readonly List<string> Messages = new List<string>();
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        public static readonly List<Service> Services = new List<Service>();
        public static readonly List<(BroadcastReceiver Receiver, IntentFilter Filter)> Receivers = new List<(BroadcastReceiver, IntentFilter)>();
        public static Application App { get; private set; }
        public static event Action<string> MessageAdded;

        public static Activity CurrentActivity { get { lock (Sync) return Activities.LastOrDefault(a => !a.IsFinishing); } }

        /// <summary>A fresh process: forgets earlier activities, dialogs, services, receivers and messages, then runs the app's OnCreate.</summary>
        public static void Start(Application app)
        {
            lock (Sync)
            {
                Activities.Clear();
                Dialogs.Clear();
                Services.Clear();
                Receivers.Clear();
                Messages.Clear();
            }
            SystemServices.Reset();
            Android.Locations.LocationManager.Reset();
            Android.Gms.Location.FusedLocationProviderClient.Reset();
            App = app;
            app.OnCreate();
        }

        internal static Context AppContext => (Context)App ?? Activities.FirstOrDefault();

        public static Activity Launch(Type activityType) => StartActivity(null, new Intent(null, activityType), -1);

        public static void Message(string text)
        {
            lock (Sync) Messages.Add(text);
            MessageAdded?.Invoke(text);
        }

        public static List<string> TakeMessages()
        {
            lock (Sync) { var r = Messages.ToList(); Messages.Clear(); return r; }
        }

        internal static Activity StartActivity(Context from, Intent intent, int requestCode)
        {
            var type = intent?.Component?.Type;
            if (type == null)
            {
                Message("intent: " + intent?.Action + " " + intent?.Data);
                return null;
            }
            var act = (Activity)Activator.CreateInstance(type, true);
            act.intent = intent;
            act.caller = from as Activity ?? (from as ContextWrapper)?.BaseContext as Activity;
            act.requestCode = requestCode;
            List<Activity> cleared;
            lock (Sync)
            {
                // ClearTask empties the task; ClearTop finishes an earlier instance and all above it.
                int first = (intent.Flags & ActivityFlags.ClearTask) != 0 && (intent.Flags & ActivityFlags.NewTask) != 0 ? 0
                    : (intent.Flags & ActivityFlags.ClearTop) != 0 ? Activities.FindIndex(a => a.GetType() == type) : -1;
                cleared = first < 0 ? new List<Activity>() : Activities.Skip(first).Reverse().ToList();
                Activities.Add(act);
            }
            foreach (var old in cleared) old.Finish();
            var previous = act.caller;
            LayoutPass.Holds++;
            try
            {
                act.OnCreate(null);
                if (!act.IsFinishing)
                {
                    act.OnStart();
                    act.OnResume();
                }
                if (previous != null && !previous.IsFinishing && CurrentActivity == act) { previous.OnPause(); previous.OnStop(); }
            }
            finally { LayoutPass.Holds--; }
            LayoutPass.Run();
            return act;
        }

        internal static void Finished(Activity act)
        {
            bool wasTop;
            lock (Sync) { wasTop = Activities.LastOrDefault() == act; Activities.Remove(act); }
            if (act.resumed) act.OnPause();
            if (act.started) act.OnStop();
            act.OnDestroy();
            act.destroyed = true;
            // As the device: the activity below restarts, then gets the result, then resumes.
            var top = CurrentActivity;
            bool back = wasTop && top != null && !top.resumed;
            if (back && !top.started) { top.OnRestart(); top.OnStart(); }
            if (act.caller != null && act.requestCode >= 0 && !act.caller.IsFinishing)
                act.caller.OnActivityResult(act.requestCode, act.resultCode, act.resultData);
            if (back) top.OnResume();
            LayoutPass.Run();
        }

        /// <summary>The back key on the top activity.</summary>
        public static void Back()
        {
            var dlg = Dialogs.LastOrDefault();
            if (dlg != null) { dlg.Cancel(); return; }
            var act = CurrentActivity;
            if (act == null) return;
            if (!act.OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back)))
                act.OnBackPressed();
            LayoutPass.Run();
        }

        internal static ComponentName StartService(Context from, Intent intent)
        {
            var type = intent?.Component?.Type;
            if (type == null) return null;
            Service svc;
            lock (Sync) svc = Services.FirstOrDefault(s => s.GetType() == type);
            if (svc == null)
            {
                svc = (Service)Activator.CreateInstance(type, true);
                lock (Sync) Services.Add(svc);
                svc.OnCreate();
            }
            svc.Dispatch(intent);
            return intent.Component;
        }

        internal static bool StopService(Intent intent)
        {
            Service svc;
            lock (Sync) svc = Services.FirstOrDefault(s => s.GetType() == intent?.Component?.Type);
            if (svc == null) return false;
            svc.StopSelf();
            return true;
        }

        /// <summary>Delivers an intent to the registered receivers whose filter names its action (or its class).</summary>
        public static void Broadcast(Intent intent)
        {
            List<(BroadcastReceiver Receiver, IntentFilter Filter)> list;
            lock (Sync) list = Receivers.ToList();
            foreach (var r in list)
                if (r.Filter == null ? false : r.Filter.Actions.Contains(intent.Action))
                    r.Receiver.OnReceive(AppContext, intent);
            if (intent.Component?.Type != null && typeof(BroadcastReceiver).IsAssignableFrom(intent.Component.Type))
                ((BroadcastReceiver)Activator.CreateInstance(intent.Component.Type, true)).OnReceive(AppContext, intent);
            else if (intent.Action != null)
                foreach (var t in ManifestReceivers().Where(t => t.GetCustomAttributes(typeof(IntentFilterAttribute), false).Cast<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action))))
                    ((BroadcastReceiver)Activator.CreateInstance(t, true)).OnReceive(AppContext, intent);
        }

        // Receivers declared with [BroadcastReceiver] + [IntentFilter] (the manifest's receivers).
        static IEnumerable<Type> ManifestReceivers()
            => AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
                .Where(t => !t.IsAbstract && typeof(BroadcastReceiver).IsAssignableFrom(t) && t.IsDefined(typeof(IntentFilterAttribute), false));

        /// <summary>A view of the open dialog or the current activity, by its id name (as in Resource.Id).</summary>
        public static View FindByIdName(string idName)
        {
            LayoutPass.Run();
            // "name#3": the third view with that id (list rows repeat their ids).
            int nth = 1, hash = idName.LastIndexOf('#');
            if (hash > 0 && int.TryParse(idName.Substring(hash + 1), out nth)) idName = idName.Substring(0, hash); else nth = 1;
            // Views in sight first, then those on other pager pages or in closed drawers.
            foreach (var inSight in new[] { true, false })
                foreach (var cmp in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
                    foreach (var root in Roots())
                    {
                        var v = root.Flatten().Where(x => x.Id != View.NoId && (inSight ? x.OnScreen : x.IsShown) && string.Equals(ResourceTable.NameOf(x.Id), idName, cmp)).Skip(nth - 1).FirstOrDefault();
                        if (v != null) return v;
                    }
            return null;
        }

        /// <summary>The host's tap on a view by id name, or on an item of the current activity's menu.</summary>
        public static bool Tap(string idName)
        {
            // "tabs#2", "spinner#2", "list#2": the second tab, spinner item or list row ("#1" the first), else the n-th such view.
            int hash = idName.LastIndexOf('#');
            if (hash > 0 && int.TryParse(idName.Substring(hash + 1), out var n) && n > 0)
            {
                var owner = FindByIdName(idName.Substring(0, hash));
                bool done = true;
                switch (owner)
                {
                    case Google.Android.Material.Tabs.TabLayout tabs when tabs.GetTabAt(n - 1) != null: tabs.GetTabAt(n - 1).View.PerformClick(); break;
                    case Android.Widget.Spinner spinner when n <= spinner.Count: spinner.Select(n - 1); break;
                    case Android.Widget.AdapterView list when n <= list.ChildCount: list.PerformItemClick(list.GetChildAt(n - 1), n - 1, n - 1); break;
                    case AndroidX.RecyclerView.Widget.RecyclerView rv when n <= rv.ChildCount: rv.GetChildAt(n - 1).PerformClick(); break;
                    default: done = false; break;
                }
                if (done) { LayoutPass.Run(); return true; }
            }
            var v = FindByIdName(idName);
            if (v != null)
            {
                // As on a touch screen: a view without its own click handling passes the tap to the
                // nearest clickable parent, or to the list whose item it is.
                for (var x = v; x != null; x = x.Parent as View)
                {
                    if (x.HasClickHandlers || x is Android.Widget.CompoundButton) return x.PerformClick();
                    if (x.Parent is Android.Widget.AdapterView list && list.HasItemClick)
                    {
                        int pos = list.Children.ToList().IndexOf(x);
                        return list.PerformItemClick(x, pos, pos);
                    }
                }
                return v.PerformClick();
            }
            var act = CurrentActivity;
            var item = act?.OptionsMenu?.Items.FirstOrDefault(i => string.Equals(ResourceTable.NameOf(i.ItemId), idName, StringComparison.OrdinalIgnoreCase));
            if (item == null) return false;
            var handled = act.SelectMenuItem(item.ItemId);
            LayoutPass.Run();
            return handled;
        }

        /// <summary>The roots shown now: open dialogs first, then the current activity's content.</summary>
        public static List<View> Roots()
        {
            var r = new List<View>();
            lock (Sync)
            {
                foreach (var d in Enumerable.Reverse(Dialogs)) if (d.ContentView != null) r.Add(d.ContentView);
            }
            var act = CurrentActivity;
            if (act?.Window?.DecorView != null) r.Add(act.Window.DecorView);
            return r;
        }

        /// <summary>The screen as text: dialogs and the current activity's view tree.</summary>
        public static string DumpScreen()
        {
            LayoutPass.Run();
            var sb = new StringBuilder();
            var act = CurrentActivity;
            sb.AppendLine("[" + (act?.GetType().Name ?? "no activity") + "]" + (act?.Title != null ? " " + act.Title : ""));
            if (act?.OptionsMenu != null && act.OptionsMenu.Items.Count > 0 && !(act is AndroidX.AppCompat.App.AppCompatActivity c && c.SupportActionBar != null))
                sb.AppendLine("menu: " + string.Join(", ", act.OptionsMenu.Items.Where(i => i.IsVisible).Select(i => ResourceTable.NameOf(i.ItemId))));
            if (act?.Window?.DecorView != null) sb.Append(Dump(act.Window.DecorView));
            List<Dialog> dlgs;
            lock (Sync) dlgs = Dialogs.ToList();
            foreach (var d in dlgs) sb.Append(d.Describe());
            return sb.ToString();
        }

        public static string Dump(View root)
        {
            var sb = new StringBuilder();
            if (root.Id == Android.Resource.Id.Content && root is ViewGroup decor)
                foreach (var c in Snapshot(decor)) Dump(c, 0, sb);
            else
                Dump(root, 0, sb);
            return sb.ToString();
        }

        // Other threads may change the tree while the host reads it.
        static List<View> Snapshot(ViewGroup g)
        {
            for (int i = 0; ; i++)
                try { return g.Children.ToList(); }
                catch (ArgumentException) when (i < 5) { }
                catch (InvalidOperationException) when (i < 5) { }
        }

        static void Dump(View v, int depth, StringBuilder sb)
        {
            if (v.Visibility != ViewStates.Visible) return;
            var line = v.Describe();
            if (line != null)
                foreach (var l in line.Split('\n'))
                    sb.Append(new string(' ', depth * 2)).AppendLine(l.TrimEnd('\r'));
            if (v is ViewGroup g && v.DumpChildren)
                foreach (var c in Snapshot(g)) Dump(c, line != null ? depth + 1 : depth, sb);
        }
    }

    /// <summary>
    /// Maps resource ids to (assembly, kind, name) through the generated Resource classes of the loaded
    /// assemblies, and loads the matching embedded XML (Resources/&lt;folder&gt;/&lt;Name&gt;.xml).
    /// </summary>
    public static class ResourceTable
    {
        public sealed class Entry { public Assembly Assembly; public Type ResourceClass; public string Kind; public string Name; public int Id; }
        static readonly Dictionary<int, Entry> byId = new Dictionary<int, Entry>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();
        static readonly object sync = new object();

        static void Scan()
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (scanned.Contains(asm)) continue;
                scanned.Add(asm);
                if (!UsesAndroid(asm)) continue;
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var rc in types.Where(t => t.Name == "Resource" && !t.IsNested))
                    foreach (var kind in rc.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
                        foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                        {
                            int id = (int)f.GetValue(null);
                            if (!byId.ContainsKey(id))
                                byId[id] = new Entry { Assembly = asm, ResourceClass = rc, Kind = kind.Name, Name = f.Name, Id = id };
                        }
            }
        }

        /// <summary>This assembly or one built against it (only those hold views and Resource classes).</summary>
        internal static bool UsesAndroid(Assembly a)
            => !a.IsDynamic && (a == typeof(ResourceTable).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == typeof(ResourceTable).Assembly.GetName().Name));

        public static Entry Get(int id)
        {
            lock (sync)
            {
                if (!byId.TryGetValue(id, out var e)) { Scan(); byId.TryGetValue(id, out e); }
                return e;
            }
        }

        public static string NameOf(int id) => Get(id)?.Name;

        /// <summary>The id of kind/name, looked up in the given resource class first, then in every other one.</summary>
        public static int Find(Type resourceClass, string kind, string name)
        {
            lock (sync)
            {
                Scan();
                var hit = byId.Values.Where(e => string.Equals(e.Kind, kind, StringComparison.OrdinalIgnoreCase) && e.Name == name)
                    .OrderBy(e => e.ResourceClass == resourceClass ? 0 : 1).FirstOrDefault()
                    ?? byId.Values.FirstOrDefault(e => string.Equals(e.Kind, kind, StringComparison.OrdinalIgnoreCase) && string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase));
                return hit?.Id ?? 0;
            }
        }

        /// <summary>Resolves "@id/x", "@+id/x", "@string/x", "@android:id/x"… to an id (0 if none).</summary>
        public static int Resolve(Type resourceClass, string reference)
        {
            if (string.IsNullOrEmpty(reference) || reference[0] != '@') return 0;
            var r = reference.Substring(1).TrimStart('+');
            if (r.StartsWith("android:")) { resourceClass = typeof(Android.Resource); r = r.Substring(8); }
            int slash = r.IndexOf('/');
            if (slash < 0) return 0;
            var kind = r.Substring(0, slash);
            kind = kind == "anim" ? "Animation" : kind == "attr" ? "Attribute" : kind == "dimen" ? "Dimension" : kind == "bool" ? "Boolean" : kind;
            return Find(resourceClass, kind, r.Substring(slash + 1));
        }

        static readonly Dictionary<string, string> folders = new Dictionary<string, string>
        { { "Layout", "layout" }, { "Menu", "menu" }, { "Animation", "anim" }, { "Xml", "xml" } };

        /// <summary>The embedded XML of a layout/menu/anim id, or null.</summary>
        public static XDocument Load(int id, out Entry entry)
        {
            entry = Get(id);
            if (entry == null || !folders.TryGetValue(entry.Kind, out var folder)) return null;
            var want = "Resources/" + folder + "/" + entry.Name + ".xml";
            var asm = entry.Assembly;
            var res = asm.GetManifestResourceNames().FirstOrDefault(n => n == want)
                ?? asm.GetManifestResourceNames().FirstOrDefault(n => string.Equals(n.Replace('\\', '/'), want, StringComparison.OrdinalIgnoreCase));
            if (res == null) return null;
            using (var s = asm.GetManifestResourceStream(res)) return XDocument.Load(s);
        }

        static readonly Dictionary<Assembly, Dictionary<string, string>> values = new Dictionary<Assembly, Dictionary<string, string>>();

        /// <summary>A value from the Resources/values*/ XML of the assembly that owns the id ("string", "color", "dimen"…).</summary>
        public static string Value(int id)
        {
            var e = Get(id);
            if (e == null) return null;
            if (e.ResourceClass == typeof(Android.Resource) && e.Kind == "Color")
                return e.Name == "White" ? "#FFFFFFFF" : e.Name == "Black" ? "#FF000000" : "#00000000";
            Dictionary<string, string> map;
            lock (sync)
            {
                if (!values.TryGetValue(e.Assembly, out map))
                {
                    map = new Dictionary<string, string>();
                    foreach (var n in e.Assembly.GetManifestResourceNames().Where(n => n.Replace('\\', '/').StartsWith("Resources/values", StringComparison.OrdinalIgnoreCase) && n.EndsWith(".xml")).OrderBy(n => n.Length))
                    {
                        try
                        {
                            using (var s = e.Assembly.GetManifestResourceStream(n))
                                foreach (var el in XDocument.Load(s).Root.Elements())
                                {
                                    var key = el.Name.LocalName + "/" + (string)el.Attribute("name");
                                    if (!map.ContainsKey(key)) map[key] = el.Value;
                                }
                        }
                        catch (System.Xml.XmlException) { }
                    }
                    values[e.Assembly] = map;
                }
            }
            var kind = e.Kind == "Dimension" ? "dimen" : e.Kind == "Boolean" ? "bool" : e.Kind.ToLowerInvariant();
            if (!map.TryGetValue(kind + "/" + e.Name, out var v)) return null;
            if (v.StartsWith("@")) return Value(Resolve(e.ResourceClass, v));
            return kind == "string" ? v.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"") : v;
        }
    }
}

namespace Android
{
    /// <summary>Stand-in for the framework's own resources (android.R) that the code names.</summary>
    public sealed partial class Resource
    {
        public sealed class Style { public const int ThemeTranslucentNoTitleBar = 0x01030010; public const int ThemeMaterialLightDialogAlert = 0x01030226; }
        public sealed class Layout { public const int SimpleSpinnerDropDownItem = 0x01090009; public const int SimpleSpinnerItem = 0x01090008; public const int SimpleListItem1 = 0x01090003; }
        public sealed class Attribute { public const int StateEnabled = 0x0101009e; }
        public sealed class Color { public const int White = 0x0106000b; public const int Black = 0x0106000c; public const int Transparent = 0x0106000d; }
        public sealed class Id { public const int Home = 0x0102002c; public const int Text1 = 0x01020014; public const int Content = 0x01020002; public const int Message = 0x0102000b; public const int Button1 = 0x01020019; public const int Button2 = 0x0102001a; public const int Button3 = 0x0102001b; }
    }
}
