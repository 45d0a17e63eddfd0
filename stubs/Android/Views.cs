// Stand-in for Android.Views: views keep their state and raise their events when the host performs
// them (PerformClick, PerformLongClick, RequestFocus); nothing is drawn, measured or animated.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { NoGravity = 0, Left = 3, Top = 48, Right = 5, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17, Start = 8388611, End = 8388613, FillHorizontal = 7, FillVertical = 112 }

    public enum LayoutDirection { Ltr = 0, Rtl = 1, Inherit = 2, Locale = 3 }
    public enum ScrollbarStyles { InsideOverlay = 0, InsideInset = 16777216, OutsideOverlay = 33554432, OutsideInset = 50331648 }
    public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }
    public enum Keycode { Unknown = 0, Back = 4, Enter = 66, Del = 67, Menu = 82 }
    public enum KeyEventActions { Down = 0, Up = 1 }
    [Flags] public enum SoftInput { StateUnspecified = 0, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, AdjustResize = 16, AdjustPan = 32 }
    public enum WindowFeatures { NoTitle = 1, ActionBar = 8 }
    [Flags]
    public enum WindowManagerFlags { KeepScreenOn = 128, LayoutInScreen = 256, Fullscreen = 1024, TranslucentStatus = 67108864, TranslucentNavigation = 134217728, HardwareAccelerated = 16777216, DrawsSystemBarBackgrounds = int.MinValue }

    public interface IViewParent : IJavaObject { IViewParent Parent { get; } }
    public interface IMenu : IJavaObject { IMenuItem FindItem(int id); IMenuItem Add(string title); int Size(); IMenuItem GetItem(int index); }
    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        View ActionView { get; set; }
        string TitleFormatted { get; }
        bool IsVisible { get; }
        IMenuItem SetVisible(bool visible);
        IMenuItem SetTitle(string title);
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    public class View : Java.Lang.Object, IDisposable
    {
        public const int NoId = -1;
        Context context;
        internal ViewGroup parent;
        internal Type resourceClass;

        public View(Context context) { this.context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context => context ?? AndroidHost.AppContext;
        public virtual int Id { get; set; } = NoId;
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool LongClickable { get; set; }
        public bool Focusable { get; set; } = true;
        public bool FocusableInTouchMode { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public float Rotation { get; set; }
        public float Alpha { get; set; } = 1f;
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public float Elevation { get; set; }
        public bool Selected { get; set; }
        public bool Activated { get; set; }
        public LayoutDirection LayoutDirection { get; set; }
        public ScrollbarStyles ScrollBarStyle { get; set; }
        public bool ScrollbarFadingEnabled { get; set; }
        public bool VerticalScrollBarEnabled { get; set; }
        public bool HorizontalScrollBarEnabled { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public Drawable Background { get; set; }
        public int BackgroundColor { get; private set; }
        public int BackgroundResource { get; private set; }
        public IViewParent Parent => parent;
        public Android.Content.Res.Resources Resources => Context?.Resources;
        // Nothing is measured: a size is only what the code itself gives to Measure (exactly) or Layout.
        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public int ScrollX { get; private set; }
        public int ScrollY { get; private set; }
        public bool IsInEditMode => false;
        public IBinder WindowToken => new Binder();
        public View RootView { get { View v = this; while (v.parent != null) v = v.parent; return v; } }
        /// <summary>Shown and not on a pager page or drawer that is out of sight.</summary>
        internal bool OnScreen { get { for (View v = this; v != null; v = v.parent) if (v.Visibility != ViewStates.Visible || (v.parent != null && !v.parent.ChildInSight(v))) return false; return true; } }
        public bool IsShown { get { for (View v = this; v != null; v = v.parent) if (v.Visibility != ViewStates.Visible) return false; return true; } }
        public bool HasFocus => IsFocused;
        public bool IsFocused { get; private set; }
        public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver();

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<ScrollChangeEventArgs> ScrollChange;
        IOnClickListener clickListener;
        IOnScrollChangeListener scrollListener;

        public void SetOnClickListener(IOnClickListener l) { clickListener = l; Clickable = true; }
        internal bool HasClickHandlers => Click != null || clickListener != null;
        public void SetOnScrollChangeListener(IOnScrollChangeListener l) { scrollListener = l; }

        /// <summary>The host's tap: raises Click (and the click listener).</summary>
        public virtual bool PerformClick()
        {
            bool handled = false;
            if (clickListener != null) { clickListener.OnClick(this); handled = true; }
            if (Click != null) { Click(this, EventArgs.Empty); handled = true; }
            LayoutPass.Run();
            return handled;
        }

        public virtual bool PerformLongClick()
        {
            if (LongClick == null) return false;
            var e = new LongClickEventArgs(true);
            LongClick(this, e);
            return e.Handled;
        }

        public bool RequestFocus()
        {
            var root = RootView;
            foreach (var v in root.Flatten().Where(v => v.IsFocused && v != this)) v.SetFocused(false);
            SetFocused(true);
            return true;
        }

        public void ClearFocus() => SetFocused(false);

        void SetFocused(bool f)
        {
            if (IsFocused == f) return;
            IsFocused = f;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(f));
        }

        public void ScrollTo(int x, int y)
        {
            int ox = ScrollX, oy = ScrollY;
            ScrollX = x; ScrollY = y;
            scrollListener?.OnScrollChange(this, x, y, ox, oy);
            ScrollChange?.Invoke(this, new ScrollChangeEventArgs(this, x, y, ox, oy));
        }

        public virtual void SetBackgroundColor(Color color) { BackgroundColor = color; }
        public virtual void SetBackgroundResource(int resid) { BackgroundResource = resid; }
        public void SetBackgroundDrawable(Drawable d) { Background = d; }
        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public void SetLayerType(LayerType type, Paint paint) { }
        public void Invalidate() { }
        public void PostInvalidate() { }
        public void RequestLayout() { }
        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int Exact(int spec) => (spec & unchecked((int)0xC0000000)) == (int)MeasureSpecMode.Exactly ? MeasureSpec.GetSize(spec) : 0;
            MeasuredWidth = Exact(widthMeasureSpec);
            MeasuredHeight = Exact(heightMeasureSpec);
        }
        public void Layout(int l, int t, int r, int b) { Left = l; Top = t; Right = r; Bottom = b; }
        public virtual void Draw(Canvas canvas) { }
        public void StartAnimation(Animation animation) { animation?.Run(); }
        public void ClearAnimation() { }

        public bool Post(Action action) { action(); return true; }
        public bool Post(Java.Lang.IRunnable action) { action.Run(); return true; }
        public bool PostDelayed(Action action, long delayMillis) { Task.Delay((int)delayMillis).ContinueWith(_ => action()); return true; }

        public View FindViewById(int id) => Find(v => v.Id == id && id != NoId);
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
        public View FindViewWithTag(Java.Lang.Object tag) => Find(v => Equals(v.Tag, tag));

        /// <summary>The first view in this subtree (this one included) that matches.</summary>
        public View Find(Func<View, bool> match) => Flatten().FirstOrDefault(match);

        public IEnumerable<View> Flatten()
        {
            yield return this;
            if (this is ViewGroup g)
                foreach (var c in g.Children.ToList())
                    foreach (var d in c.Flatten()) yield return d;
        }

        public static View Inflate(Context context, int resource, ViewGroup root) => LayoutInflater.From(context).Inflate(resource, root);

        /// <summary>Applies the XML attributes the stand-in knows (the view kinds add their own).</summary>
        protected internal virtual void ApplyAttributes(XmlAttributeSet attrs)
        {
            var id = attrs.Get("id");
            if (id != null) Id = ResourceTable.Resolve(attrs.ResourceClass, id);
            switch (attrs.Get("visibility")) { case "gone": Visibility = ViewStates.Gone; break; case "invisible": Visibility = ViewStates.Invisible; break; }
            if (attrs.Get("enabled") == "false") Enabled = false;
            if (attrs.Get("clickable") == "true") Clickable = true;
            var tag = attrs.Get("tag");
            if (tag != null) Tag = new Java.Lang.String(attrs.Text(tag));
        }

        /// <summary>Work put off to the next layout pass (see LayoutPass).</summary>
        internal virtual void OnLayoutPass() { }
        internal virtual bool DumpChildren => true;

        /// <summary>One line of the screen dump (null to show only the children).</summary>
        protected internal virtual string Describe()
        {
            var name = Id != NoId ? ResourceTable.NameOf(Id) : null;
            bool tap = HasClickHandlers || (parent as Android.Widget.AdapterView)?.HasItemClick == true;
            if (name == null && !tap) return this is ViewGroup ? null : GetType().Name;
            return GetType().Name + (name != null ? " #" + name : "") + (Enabled ? "" : " (disabled)") + (tap ? " [tap]" : "");
        }

        public interface IOnClickListener : IJavaObject { void OnClick(View v); }
        public interface IOnScrollChangeListener : IJavaObject { void OnScrollChange(View v, int scrollX, int scrollY, int oldScrollX, int oldScrollY); }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }

        public class ScrollChangeEventArgs : EventArgs
        {
            public ScrollChangeEventArgs(View v, int x, int y, int ox, int oy) { V = v; ScrollX = x; ScrollY = y; OldScrollX = ox; OldScrollY = oy; }
            public View V { get; }
            public int ScrollX { get; }
            public int ScrollY { get; }
            public int OldScrollX { get; }
            public int OldScrollY { get; }
        }

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;
            public static int GetSize(int spec) => spec & 0x3FFFFFFF;
        }
    }

    /// <summary>
    /// What the device does after a frame's code has run (item selection of spinners, pager pages):
    /// views ask for it, and the host runs it after each lifecycle step and each action.
    /// </summary>
    public static class LayoutPass
    {
        static readonly List<(object Key, Action Work)> pending = new List<(object, Action)>();
        /// <summary>While above 0 (a lifecycle step is running) the pass waits.</summary>
        internal static int Holds;
        public static void Request(View v) => Request(v, v.OnLayoutPass);
        public static void Request(object key, Action work) { lock (pending) if (!pending.Any(p => p.Key == key)) pending.Add((key, work)); }
        public static void Run()
        {
            if (Holds > 0) return;
            for (int guard = 0; guard < 100; guard++)
            {
                (object Key, Action Work)[] now;
                lock (pending) { now = pending.ToArray(); pending.Clear(); }
                if (now.Length == 0) return;
                foreach (var p in now) p.Work();
            }
        }
    }

    public enum LayerType { None = 0, Software = 1, Hardware = 2 }

    public class ViewGroup : View, IViewParent
    {
        internal readonly List<View> children = new List<View>();
        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public IReadOnlyList<View> Children => children;
        internal virtual bool ChildInSight(View child) => true;
        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        public bool ClipToPadding { get; set; }
        public bool ClipChildren { get; set; }

        public virtual void AddView(View child) => AddView(child, -1);
        public void AddView(View child, ViewGroup.LayoutParams lp) { child.LayoutParameters = lp; AddView(child, -1); }
        public void AddView(View child, int width, int height) => AddView(child, -1);
        public void AddView(View child, int index, ViewGroup.LayoutParams lp) { child.LayoutParameters = lp; AddView(child, index); }
        public virtual void AddView(View child, int index)
        {
            if (child.parent != null) throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.parent = this;
            if (child.LayoutParameters == null) child.LayoutParameters = GenerateLayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
        }

        /// <summary>Layout params of this layout's kind, as a child inflated into it gets them.</summary>
        protected internal virtual LayoutParams GenerateLayoutParams(int width, int height) => new MarginLayoutParams(width, height);

        public virtual void RemoveView(View child) { if (children.Remove(child)) child.parent = null; }
        public void RemoveViewAt(int index) => RemoveView(children[index]);
        public virtual void RemoveAllViews() { foreach (var c in children) c.parent = null; children.Clear(); }

        IViewParent IViewParent.Parent => Parent;

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) : this(source?.Width ?? WrapContent, source?.Height ?? WrapContent) { }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }

    public class ViewTreeObserver : Java.Lang.Object
    {
        readonly List<IOnGlobalLayoutListener> layout = new List<IOnGlobalLayoutListener>();
        public event EventHandler GlobalLayout;
        public bool IsAlive => true;
        /// <summary>The listener hears the next layout pass.</summary>
        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener l)
        {
            layout.Add(l);
            LayoutPass.Request(this, () => { foreach (var x in layout.ToList()) x.OnGlobalLayout(); GlobalLayout?.Invoke(this, EventArgs.Empty); });
        }
        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener l) => layout.Remove(l);
        public void RemoveGlobalOnLayoutListener(IOnGlobalLayoutListener l) => layout.Remove(l);
        public interface IOnGlobalLayoutListener : IJavaObject { void OnGlobalLayout(); }
    }

    /// <summary>Attributes of one XML element of a layout; names are matched without their prefix.</summary>
    public class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly XElement element;
        public XmlAttributeSet(XElement element, Type resourceClass) { this.element = element; ResourceClass = resourceClass; }
        public Type ResourceClass { get; }
        public XElement Element => element;
        public int AttributeCount => element.Attributes().Count();
        public string Get(string name) => (string)element.Attributes().FirstOrDefault(a => a.Name.LocalName == name);
        public string GetAttributeValue(string ns, string name) => Get(name);
        /// <summary>A text value, with @string/x resolved.</summary>
        public string Text(string value)
        {
            if (value != null && value.StartsWith("@string/"))
                return ResourceTable.Value(ResourceTable.Resolve(ResourceClass, value)) ?? value;
            return value;
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }
        public Context Context => context;
        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View view;
            var doc = ResourceTable.Load(resource, out var entry);
            if (doc == null)
            {
                if (entry?.ResourceClass == typeof(Android.Resource))
                    view = new Android.Widget.TextView(context) { Id = Android.Resource.Id.Text1 };
                else
                    throw new Android.Content.Res.Resources.NotFoundException("layout 0x" + resource.ToString("x8") + (entry != null ? " (" + entry.Name + ")" : "") + " not found");
            }
            else if (doc.Root.Name.LocalName == "merge")
            {
                if (root == null) throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                foreach (var el in doc.Root.Elements()) AddChild(root, el, entry.ResourceClass);
                return root;
            }
            else view = Build(doc.Root, entry.ResourceClass, root);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }

        void AddChild(ViewGroup parent, XElement el, Type rc)
        {
            var tag = el.Name.LocalName;
            if (tag == "include")
            {
                var layout = ResourceTable.Resolve(rc, (string)el.Attribute("layout"));
                var v = Inflate(layout, parent, false);
                var id = el.Attributes().FirstOrDefault(a => a.Name.LocalName == "id");
                if (id != null) v.Id = ResourceTable.Resolve(rc, id.Value);
                var vis = el.Attributes().FirstOrDefault(a => a.Name.LocalName == "visibility");
                if (vis != null) v.Visibility = vis.Value == "gone" ? ViewStates.Gone : vis.Value == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
                parent.AddView(v);
            }
            else if (tag == "requestFocus") { }
            else parent.AddView(Build(el, rc, parent));
        }

        static int Dimension(string v)
        {
            if (v == null || v == "wrap_content") return ViewGroup.LayoutParams.WrapContent;
            if (v == "match_parent" || v == "fill_parent") return ViewGroup.LayoutParams.MatchParent;
            return int.TryParse(new string(v.TakeWhile(char.IsDigit).ToArray()), out var n) ? n : ViewGroup.LayoutParams.WrapContent;
        }

        View Build(XElement el, Type rc, ViewGroup parent)
        {
            var tag = el.Name.LocalName;
            if (tag == "view") tag = (string)el.Attribute("class");
            var attrs = new XmlAttributeSet(el, rc);
            View view;
            if (tag == "fragment" || tag == "androidx.fragment.app.FragmentContainerView")
                view = new Android.Widget.FrameLayout(context, attrs);
            else
            {
                var type = ViewTypes.Find(tag) ?? throw new InflateException("Binary XML file: Error inflating class " + tag);
                view = Create(type, attrs);
            }
            view.resourceClass = rc;
            view.ApplyAttributes(attrs);
            if (parent != null) view.LayoutParameters = parent.GenerateLayoutParams(Dimension(attrs.Get("layout_width")), Dimension(attrs.Get("layout_height")));
            if (view is ViewGroup g)
                foreach (var c in el.Elements()) AddChild(g, c, rc);
            if (tag == "fragment" && context is AndroidX.Fragment.App.FragmentActivity fa)
            {
                var cls = attrs.Get("name") ?? attrs.Get("class");
                var ftype = ViewTypes.FindAny(cls);
                if (ftype != null)
                    fa.SupportFragmentManager.BeginTransaction().Add(view.Id, (AndroidX.Fragment.App.Fragment)Activator.CreateInstance(ftype, true), attrs.Get("tag")).CommitNow(view as ViewGroup);
            }
            return view;
        }

        View Create(Type type, XmlAttributeSet attrs)
        {
            var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            if (ctor != null) return (View)Invoke(() => ctor.Invoke(new object[] { context, attrs }));
            ctor = type.GetConstructor(new[] { typeof(Context) });
            if (ctor == null) throw new InflateException("Binary XML file: Error inflating class " + type.FullName + ": no (Context, IAttributeSet) constructor");
            return (View)Invoke(() => ctor.Invoke(new object[] { context }));
        }

        static object Invoke(Func<object> f)
        {
            try { return f(); }
            catch (System.Reflection.TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }

    public class InflateException : Exception { public InflateException(string message) : base(message) { } }

    /// <summary>Layout tag (short or full Java/.NET class name) → view type, searched in the loaded assemblies.</summary>
    internal static class ViewTypes
    {
        static Dictionary<string, Type> byName;
        static int assemblyCount;
        static readonly string[] shortNamespaces = { "android.widget.", "android.views.", "android.webkit." };

        static void Build()
        {
            var asms = AppDomain.CurrentDomain.GetAssemblies();
            if (byName != null && asms.Length == assemblyCount) return;
            assemblyCount = asms.Length;
            var map = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            foreach (var asm in asms.Where(ResourceTable.UsesAndroid))
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types.Where(t => !t.IsAbstract && (typeof(View).IsAssignableFrom(t) || typeof(AndroidX.Fragment.App.Fragment).IsAssignableFrom(t))))
                {
                    map[t.FullName.Replace('+', '.')] = t;
                    var reg = t.GetCustomAttributes(typeof(RegisterAttribute), false).OfType<RegisterAttribute>().FirstOrDefault();
                    if (reg != null) map[reg.Name.Replace('/', '.')] = t;
                }
            }
            byName = map;
        }

        public static Type Find(string tag)
        {
            if (tag == null) return null;
            lock (typeof(ViewTypes))
            {
                Build();
                if (!tag.Contains('.'))
                {
                    foreach (var ns in shortNamespaces)
                        if (byName.TryGetValue(ns + tag, out var t)) return t;
                    return null;
                }
                return FindAny(tag);
            }
        }

        public static Type FindAny(string name)
        {
            if (name == null) return null;
            lock (typeof(ViewTypes))
            {
                for (int attempt = 0; attempt < 2; attempt++)
                {
                    Build();
                    if (byName.TryGetValue(name, out var t)) return t;
                    if (name.StartsWith("com.") && byName.TryGetValue(name.Substring(4), out t)) return t;
                    if (attempt == 0) LoadReferenced();
                }
                return null;
            }
        }

        // A layout may name a view of an assembly that no code has touched yet.
        static void LoadReferenced()
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToList())
                foreach (var r in asm.GetReferencedAssemblies())
                    try { System.Reflection.Assembly.Load(r); } catch (Exception) { }
        }
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;
        public MenuInflater(Context context) { this.context = context; }

        /// <summary>Fills the menu from the embedded Resources/menu XML.</summary>
        public void Inflate(int menuRes, IMenu menu)
        {
            var doc = ResourceTable.Load(menuRes, out var entry);
            if (doc == null) return;
            foreach (var item in doc.Root.Descendants().Where(e => e.Name.LocalName == "item"))
            {
                string A(string n) => (string)item.Attributes().FirstOrDefault(a => a.Name.LocalName == n);
                var attrs = new XmlAttributeSet(item, entry.ResourceClass);
                var mi = new MenuItem(ResourceTable.Resolve(entry.ResourceClass, A("id")), attrs.Text(A("title")));
                var actionClass = A("actionViewClass");
                if (actionClass != null)
                {
                    var t = ViewTypes.FindAny(actionClass);
                    if (t != null) mi.ActionView = (View)Activator.CreateInstance(t, context);
                }
                if (A("actionLayout") != null)
                    mi.ActionView = LayoutInflater.From(context).Inflate(ResourceTable.Resolve(entry.ResourceClass, A("actionLayout")), null);
                if (A("visible") == "false") mi.SetVisible(false);
                ((Menu)menu).Items.Add(mi);
            }
        }
    }

    /// <summary>A menu (options menu or toolbar menu): a list of items the host can select.</summary>
    public class Menu : Java.Lang.Object, IMenu
    {
        public readonly List<MenuItem> Items = new List<MenuItem>();
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem Add(string title) { var i = new MenuItem(0, title); Items.Add(i); return i; }
        public int Size() => Items.Count;
        public IMenuItem GetItem(int index) => Items[index];
        public void Clear() => Items.Clear();
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int id, string title) { ItemId = id; TitleFormatted = title; }
        public int ItemId { get; }
        public View ActionView { get; set; }
        public string TitleFormatted { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetTitle(string title) { TitleFormatted = title; return this; }
        public override string ToString() => TitleFormatted;
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }
        public GravityFlags Gravity { get; set; }
        public float DimAmount { get; set; }
        public WindowManagerFlags Flags { get; set; }
        public SoftInput SoftInputMode { get; set; }
    }

    /// <summary>An activity's or dialog's window: holds the content view (DecorView).</summary>
    public class Window : Java.Lang.Object
    {
        readonly Context context;
        public Window(Context context) { this.context = context; }
        public Context Context => context;
        public Android.Widget.FrameLayout DecorView { get; private set; }
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        public string Title { get; private set; }
        public View CurrentFocus => DecorView?.Find(v => v.IsFocused);
        public void SetTitle(string title) => Title = title;
        public void AddFlags(WindowManagerFlags flags) => Attributes.Flags |= flags;
        public void ClearFlags(WindowManagerFlags flags) => Attributes.Flags &= ~flags;
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Attributes.Flags = (Attributes.Flags & ~mask) | flags;
        public void SetSoftInputMode(SoftInput mode) => Attributes.SoftInputMode = mode;
        public void SetLayout(int width, int height) { Attributes.Width = width; Attributes.Height = height; }
        public bool RequestFeature(WindowFeatures feature) => true;
        public void SetBackgroundDrawable(Drawable d) { }
        public void SetBackgroundDrawableResource(int resid) { }
        public void SetGravity(GravityFlags gravity) => Attributes.Gravity = gravity;
        public void SetStatusBarColor(Color color) { }
        public void SetContentView(int layoutResId) { EnsureDecor(); DecorView.RemoveAllViews(); LayoutInflater.From(context).Inflate(layoutResId, DecorView, true); }
        public void SetContentView(View view) { EnsureDecor(); DecorView.RemoveAllViews(); if (view != null) { (view.Parent as ViewGroup)?.RemoveView(view); DecorView.AddView(view); } }
        internal void EnsureDecor() { if (DecorView == null) DecorView = new Android.Widget.FrameLayout(context) { Id = Android.Resource.Id.Content }; }
        public View FindViewById(int id) => DecorView?.FindViewById(id);
    }

    public interface IWindowManager : IJavaObject { }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
    public enum ShowFlags { Implicit = 1, Forced = 2 }
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => true;
        public bool ShowSoftInput(View view, ShowFlags flags) => true;
        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) { }
    }
}

namespace Android.Views.Animations
{
    /// <summary>An animation: not played; its end is reported at once.</summary>
    public class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
        public bool FillAfter { get; set; }
        public int RepeatCount { get; set; }
        public long StartOffset { get; set; }
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;
        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        internal void Run()
        {
            AnimationStart?.Invoke(this, new AnimationStartEventArgs(this));
            AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
        }
        public class AnimationEndEventArgs : EventArgs { public AnimationEndEventArgs(Animation a) { Animation = a; } public Animation Animation { get; } }
        public class AnimationStartEventArgs : EventArgs { public AnimationStartEventArgs(Animation a) { Animation = a; } public Animation Animation { get; } }
    }

    public class AlphaAnimation : Animation { public AlphaAnimation(float fromAlpha, float toAlpha) { } }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id) => new Animation();
    }
}
