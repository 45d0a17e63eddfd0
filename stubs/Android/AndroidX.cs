// Stand-in for the AndroidX libraries: AppCompat, Fragment (transactions and dialog fragments run the
// fragment lifecycle at once), ViewPager (pages made on the layout pass), Core, ConstraintLayout,
// CardView, DrawerLayout, NestedScrollView.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : Activity
    {
        FragmentManager fm;
        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public FragmentManager SupportFragmentManager => fm ?? (fm = new FragmentManager(this, null));

        internal FragmentState State => IsDestroyed ? FragmentState.Destroyed : resumed ? FragmentState.Resumed : started ? FragmentState.Started : FragmentState.Created;

        protected internal override void OnStart() { base.OnStart(); SupportFragmentManager.MoveAll(FragmentState.Started); }
        protected internal override void OnResume() { base.OnResume(); SupportFragmentManager.MoveAll(FragmentState.Resumed); }
        protected internal override void OnPause() { SupportFragmentManager.MoveAll(FragmentState.Started); base.OnPause(); }
        protected internal override void OnStop() { SupportFragmentManager.MoveAll(FragmentState.Created); base.OnStop(); }
        protected internal override void OnDestroy() { SupportFragmentManager.MoveAll(FragmentState.Destroyed); base.OnDestroy(); }
        protected internal override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }
        public override void OnBackPressed()
        {
            if (SupportFragmentManager.BackStackEntryCount > 0) SupportFragmentManager.PopBackStack();
            else base.OnBackPressed();
        }
    }

    internal enum FragmentState { Destroyed = -1, Initial = 0, Created, Started, Resumed }

    public class Fragment : Java.Lang.Object
    {
        internal FragmentState state;
        internal FragmentManager manager;
        internal ViewGroup container;
        FragmentManager child;
        bool userVisibleHint = true;

        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentActivity Activity => manager?.activity;
        public Context Context => Activity;
        public Bundle Arguments { get; set; }
        public View View { get; internal set; }
        public FragmentManager FragmentManager => manager;
        public FragmentManager ParentFragmentManager => manager;
        public FragmentManager ChildFragmentManager => child ?? (child = new FragmentManager(Activity, this));
        public Fragment ParentFragment => manager?.parent;
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public bool IsAdded => manager != null && state > FragmentState.Initial;
        public bool IsDetached => manager == null;
        public bool IsRemoving { get; internal set; }
        public bool IsResumed => state == FragmentState.Resumed;
        public bool IsVisible => IsAdded && View != null && View.IsShown;
        public bool IsHidden { get; private set; }
        public bool RetainInstance { get; set; }
        public Resources Resources => Context?.Resources ?? Resources.Instance;
        public LayoutInflater LayoutInflater => LayoutInflater.From(Activity);
        public Fragment TargetFragment { get; private set; }
        public int TargetRequestCode { get; private set; }
        public virtual bool UserVisibleHint { get => userVisibleHint; set => userVisibleHint = value; }

        public Context RequireContext() => Context ?? throw new IllegalStateException("Fragment " + this + " not attached to a context.");
        public FragmentActivity RequireActivity() => Activity ?? throw new IllegalStateException("Fragment " + this + " not attached to an activity.");
        public View RequireView() => View ?? throw new IllegalStateException("Fragment " + this + " did not return a View from onCreateView()");
        public string GetString(int resId) => Resources.GetString(resId);
        public void SetTargetFragment(Fragment fragment, int requestCode) { TargetFragment = fragment; TargetRequestCode = requestCode; }
        public void SetHasOptionsMenu(bool hasMenu) { }
        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
        public void StartActivity(Type type) => Activity.StartActivity(type);
        public void StartActivityForResult(Intent intent, int requestCode) => Activity.StartActivityForResult(intent, requestCode);
        public void RequestPermissions(string[] permissions, int requestCode)
            => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(_ => Permission.Granted).ToArray());

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnViewStateRestored(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
        public virtual void OnHiddenChanged(bool hidden) { }
        public virtual void SetMenuVisibility(bool menuVisible) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }

        internal void SetHidden(bool hidden)
        {
            if (IsHidden == hidden) return;
            IsHidden = hidden;
            if (View != null) View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
            OnHiddenChanged(hidden);
        }

        /// <summary>Moves this fragment up or down its lifecycle to <paramref name="target"/>.</summary>
        internal virtual void MoveTo(FragmentState target)
        {
            while (state < target && state != FragmentState.Destroyed)
            {
                switch (state)
                {
                    case FragmentState.Initial:
                        state = FragmentState.Created;
                        OnAttach(Activity);
                        OnCreate(null);
                        CreateView();
                        OnActivityCreated(null);
                        OnViewStateRestored(null);
                        break;
                    case FragmentState.Created: state = FragmentState.Started; OnStart(); child?.MoveAll(FragmentState.Started); break;
                    case FragmentState.Started: state = FragmentState.Resumed; OnResume(); child?.MoveAll(FragmentState.Resumed); break;
                }
            }
            while (state > target)
            {
                switch (state)
                {
                    case FragmentState.Resumed: child?.MoveAll(FragmentState.Started); state = FragmentState.Started; OnPause(); break;
                    case FragmentState.Started: child?.MoveAll(FragmentState.Created); state = FragmentState.Created; OnStop(); break;
                    case FragmentState.Created:
                        child?.MoveAll(FragmentState.Destroyed);
                        state = FragmentState.Destroyed;
                        if (View != null) { OnDestroyView(); (View.Parent as ViewGroup)?.RemoveView(View); View = null; }
                        OnDestroy();
                        OnDetach();
                        break;
                    case FragmentState.Initial: state = FragmentState.Destroyed; break;
                    default: return;
                }
            }
        }

        internal virtual void CreateView()
        {
            var v = OnCreateView(LayoutInflater.From(Activity), container, null);
            View = v;
            if (v != null)
            {
                if (container != null) { (v.Parent as ViewGroup)?.RemoveView(v); container.AddView(v); }
                OnViewCreated(v, null);
            }
        }
    }

    public class DialogFragment : Fragment, IDialogInterfaceOnDismissListener
    {
        public const int StyleNormal = 0;
        public const int StyleNoTitle = 1;
        public const int StyleNoFrame = 2;
        bool dismissed;

        public DialogFragment() { }
        protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Dialog Dialog { get; private set; }
        public bool ShowsDialog { get; set; } = true;
        public bool Cancelable { get; set; } = true;
        public int Theme { get; private set; }
        public void SetStyle(int style, int theme) => Theme = theme;

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity, Theme);
        public virtual void OnDismiss(IDialogInterface dialog) { if (!dismissed) DismissInternal(); }
        public virtual void OnCancel(IDialogInterface dialog) { }

        public virtual void Show(FragmentManager manager, string tag)
        {
            dismissed = false;
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public int Show(FragmentTransaction transaction, string tag)
        {
            dismissed = false;
            transaction.Add(this, tag).Commit();
            return 0;
        }

        public void ShowNow(FragmentManager manager, string tag) => Show(manager, tag);
        public virtual void Dismiss() => DismissInternal();
        public virtual void DismissAllowingStateLoss() => DismissInternal();

        void DismissInternal()
        {
            if (dismissed) return;
            dismissed = true;
            Dialog?.Dismiss();
            manager?.BeginTransaction().Remove(this).Commit();
        }

        internal override void CreateView()
        {
            if (!ShowsDialog) { base.CreateView(); return; }
            Dialog = OnCreateDialog(null);
            var v = OnCreateView(LayoutInflater.From(Activity), null, null);
            View = v;
            if (v != null) Dialog.SetContentView(v);
            Dialog.SetCancelable(Cancelable);
            Dialog.SetOnDismissListener(this);
            Dialog.CancelEvent += (s, e) => OnCancel(Dialog);
            if (v != null) OnViewCreated(v, null);
        }

        internal override void MoveTo(FragmentState target)
        {
            var was = state;
            if (target == FragmentState.Destroyed && Dialog != null && Dialog.IsShowing) { dismissed = true; Dialog.Dismiss(); }
            base.MoveTo(target);
            if (was < FragmentState.Started && state >= FragmentState.Started && ShowsDialog && Dialog != null && !dismissed)
            {
                Dialog.SetCancelable(Cancelable);
                Dialog.Show();
            }
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity ownActivity;
        internal readonly Fragment parent;
        internal FragmentActivity activity => parent != null ? parent.Activity : ownActivity;
        readonly List<Fragment> added = new List<Fragment>();
        readonly List<List<(string Op, Fragment F, Fragment Removed)>> backStack = new List<List<(string, Fragment, Fragment)>>();

        internal FragmentManager(FragmentActivity activity, Fragment parent) { ownActivity = activity; this.parent = parent; }

        public IList<Fragment> Fragments => added.ToList();
        public int BackStackEntryCount => backStack.Count;
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public Fragment FindFragmentByTag(string tag) => added.LastOrDefault(f => f.Tag == tag && tag != null);
        public Fragment FindFragmentById(int id) => added.LastOrDefault(f => f.Id == id);
        public bool ExecutePendingTransactions() => false;
        public bool IsDestroyed => activity?.IsDestroyed ?? false;
        public bool IsStateSaved => false;

        internal FragmentState Ceiling => parent != null ? parent.state : activity?.State ?? FragmentState.Created;

        internal void MoveAll(FragmentState target)
        {
            foreach (var f in added.ToList()) f.MoveTo(target);
        }

        internal void Attach(Fragment f, int containerId, string tag)
        {
            f.manager = this;
            f.Tag = tag ?? f.Tag;
            f.Id = containerId;
            f.IsRemoving = false;
            f.state = FragmentState.Initial;
            f.container = containerId == 0 ? null : (parent?.View?.FindViewById(containerId) ?? activity?.FindViewById(containerId)) as ViewGroup;
            added.Add(f);
            f.MoveTo(Ceiling == FragmentState.Destroyed ? FragmentState.Created : Ceiling);
        }

        internal void Detach(Fragment f)
        {
            if (!added.Remove(f)) return;
            f.IsRemoving = true;
            f.MoveTo(FragmentState.Destroyed);
        }

        internal void Run(List<(string Op, Fragment F, int Container, string Tag)> ops, bool addToBackStack)
        {
            var record = new List<(string, Fragment, Fragment)>();
            foreach (var op in ops)
            {
                switch (op.Op)
                {
                    case "add": Attach(op.F, op.Container, op.Tag); record.Add(("add", op.F, null)); break;
                    case "replace":
                        foreach (var old in added.Where(x => x.Id == op.Container && op.Container != 0).ToList()) { Detach(old); record.Add(("remove", old, null)); }
                        Attach(op.F, op.Container, op.Tag);
                        record.Add(("add", op.F, null));
                        break;
                    case "remove": Detach(op.F); record.Add(("remove", op.F, null)); break;
                    case "hide": op.F.SetHidden(true); record.Add(("hide", op.F, null)); break;
                    case "show": op.F.SetHidden(false); record.Add(("show", op.F, null)); break;
                }
            }
            if (addToBackStack) backStack.Add(record);
        }

        /// <summary>Undoes the last transaction put on the back stack.</summary>
        public void PopBackStack()
        {
            if (backStack.Count == 0) return;
            var rec = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            for (int i = rec.Count - 1; i >= 0; i--)
            {
                var (op, f, _) = rec[i];
                switch (op)
                {
                    case "add": Detach(f); break;
                    case "remove": Attach(f, f.Id, f.Tag); break;
                    case "hide": f.SetHidden(false); break;
                    case "show": f.SetHidden(true); break;
                }
            }
        }
        public bool PopBackStackImmediate() { var had = backStack.Count > 0; PopBackStack(); return had; }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<(string Op, Fragment F, int Container, string Tag)> ops = new List<(string, Fragment, int, string)>();
        bool backStack, committed;
        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Op("add", fragment, containerViewId, null);
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Op("add", fragment, containerViewId, tag);
        public FragmentTransaction Add(Fragment fragment, string tag) => Op("add", fragment, 0, tag);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Op("replace", fragment, containerViewId, null);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) => Op("replace", fragment, containerViewId, tag);
        public FragmentTransaction Remove(Fragment fragment) => Op("remove", fragment, 0, null);
        public FragmentTransaction Hide(Fragment fragment) => Op("hide", fragment, 0, null);
        public FragmentTransaction Show(Fragment fragment) => Op("show", fragment, 0, null);
        public FragmentTransaction AddToBackStack(string name) { backStack = true; return this; }
        public FragmentTransaction SetTransition(int transit) => this;
        public FragmentTransaction SetCustomAnimations(int enter, int exit) => this;
        public FragmentTransaction SetReorderingAllowed(bool allowed) => this;

        FragmentTransaction Op(string op, Fragment f, int container, string tag) { ops.Add((op, f, container, tag)); return this; }

        public int Commit()
        {
            if (committed) throw new IllegalStateException("commit already called");
            committed = true;
            manager.Run(ops, backStack);
            return 0;
        }
        public int CommitAllowingStateLoss() => Commit();
        public void CommitNow() => Commit();
        public void CommitNowAllowingStateLoss() => Commit();
        internal void CommitNow(ViewGroup container) => Commit();
    }

    /// <summary>Pager adapter over fragments: the pager adds each page's fragment to the activity.</summary>
    public abstract class FragmentPagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
    {
        public const int BehaviorSetUserVisibleHint = 0;
        public const int BehaviorResumeOnlyCurrentFragment = 1;
        readonly FragmentManager fm;
        readonly Dictionary<int, Fragment> pages = new Dictionary<int, Fragment>();
        protected FragmentPagerAdapter(FragmentManager fm) { this.fm = fm; }
        protected FragmentPagerAdapter(FragmentManager fm, int behavior) { this.fm = fm; }
        protected FragmentPagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public abstract Fragment GetItem(int position);
        public virtual long GetItemId(int position) => position;

        internal override View InstantiatePage(ViewGroup pager, int position)
        {
            if (!pages.TryGetValue(position, out var f))
            {
                f = GetItem(position);
                pages[position] = f;
                var frame = new FrameLayout(pager.Context) { Id = 0x7e000000 + position + (pager.Id & 0xffff) * 64 };
                pager.AddView(frame);
                fm.BeginTransaction().Add(frame.Id, f, "android:switcher:" + pager.Id + ":" + GetItemId(position)).Commit();
                return frame;
            }
            return null;
        }
        internal override void PageShown(int position, bool current) { if (pages.TryGetValue(position, out var f)) f.UserVisibleHint = current; }
    }

    public abstract class FragmentStatePagerAdapter : FragmentPagerAdapter
    {
        protected FragmentStatePagerAdapter(FragmentManager fm) : base(fm) { }
        protected FragmentStatePagerAdapter(FragmentManager fm, int behavior) : base(fm, behavior) { }
        protected FragmentStatePagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace AndroidX.ViewPager.Widget
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal event Action Changed;
        protected PagerAdapter() { }
        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public abstract int Count { get; }
        public virtual ICharSequence GetPageTitleFormatted(int position) => null;
        public string GetPageTitle(int position) => GetPageTitleFormatted(position)?.ToString();
        public void NotifyDataSetChanged() => Changed?.Invoke();
        internal virtual View InstantiatePage(ViewGroup pager, int position) => null;
        internal virtual void PageShown(int position, bool current) { }
    }

    /// <summary>
    /// A pager: on the layout pass after its adapter is set, it makes the current page and its
    /// neighbours (OffscreenPageLimit); the dump shows the current page only.
    /// </summary>
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        int current;
        readonly Dictionary<int, View> pageViews = new Dictionary<int, View>();
        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<PageSelectedEventArgs> PageSelected;
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        public int OffscreenPageLimit { get; set; } = 1;

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null) adapter.Changed -= Populate;
                adapter = value;
                current = 0;
                if (adapter != null) adapter.Changed += Populate;
                LayoutPass.Request(this);
            }
        }

        public int CurrentItem { get => current; set => SetCurrentItem(value, true); }

        public void SetCurrentItem(int item, bool smoothScroll = true)
        {
            if (adapter == null) { current = item; return; }
            item = System.Math.Max(0, System.Math.Min(item, adapter.Count - 1));
            if (item == current) return;
            current = item;
            if (populated) Populate(); else LayoutPass.Request(this);
            foreach (var l in listeners) l.OnPageSelected(item);
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        public void AddOnPageChangeListener(IOnPageChangeListener l) => listeners.Add(l);

        internal override void OnLayoutPass() => Populate();

        bool populated;
        void Populate()
        {
            if (adapter == null) return;
            populated = true;
            // As the device: the current page and OffscreenPageLimit pages on each side exist.
            for (int i = System.Math.Max(0, current - OffscreenPageLimit); i < adapter.Count && i <= current + OffscreenPageLimit; i++)
            {
                var v = adapter.InstantiatePage(this, i);
                if (v != null) pageViews[i] = v;
            }
            for (int i = 0; i < adapter.Count; i++) adapter.PageShown(i, i == current);
        }

        internal override bool ChildInSight(View child) => !pageViews.TryGetValue(current, out var v) || v == child;
        internal override bool DumpChildren => false;
        protected internal override string Describe()
            => "ViewPager page " + (current + 1) + "/" + (adapter?.Count ?? 0) + System.Environment.NewLine
               + (pageViews.TryGetValue(current, out var v) ? "  " + AndroidHost.Dump(v).TrimEnd().Replace("\n", "\n  ") : "");

        public interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        ActionBar actionBar;
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public ActionBar SupportActionBar => actionBar;
        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            actionBar = toolbar == null ? null : new ActionBar(toolbar, this);
            if (toolbar != null) toolbar.Title = toolbar.Title ?? Title;
            if (menuBuilt) InvalidateOptionsMenu();
        }
        public bool SupportRequestWindowFeature(int featureId) => true;
        public void InvalidateOptionsMenuCompat() => InvalidateOptionsMenu();
        internal override Menu NewOptionsMenu()
        {
            var m = actionBar?.Toolbar.Menu;
            m?.Clear();
            return m ?? base.NewOptionsMenu();
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        internal ActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar, Activity activity) { Toolbar = toolbar; this.activity = activity; }
        readonly Activity activity;
        internal AndroidX.AppCompat.Widget.Toolbar Toolbar { get; }
        public string Title { get => Toolbar.Title; set => Toolbar.Title = value; }
        public string Subtitle { get; set; }
        public bool IsShowing { get; private set; } = true;
        /// <summary>When set, the toolbar's navigation icon selects android:id/home.</summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => Toolbar.homeAsUp = showHomeAsUp ? activity : null;
        public void SetHomeAsUpIndicator(int resId) { }
        public void SetHomeAsUpIndicator(Drawable indicator) { }
        public void SetDisplayShowTitleEnabled(bool showTitle) { }
        public void SetDisplayShowHomeEnabled(bool showHome) { }
        public void SetHomeButtonEnabled(bool enabled) { }
        public void SetIcon(int resId) { }
        public void Show() => IsShowing = true;
        public void Hide() => IsShowing = false;
    }

    public class AlertDialog : Android.App.AlertDialog
    {
        protected internal AlertDialog(Context context) : base(context) { }
        protected AlertDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public new class Builder : AlertDialogBuilderBase<Builder, AlertDialog>
        {
            public Builder(Context context) : base(context) { }
            public Builder(Context context, int themeResId) : base(context) { }
            protected override AlertDialog NewDialog(Context context) => new AlertDialog(context);
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class AppCompatTextView : TextView
    {
        public AppCompatTextView(Context context) : base(context) { }
        public AppCompatTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AppCompatButton : Button
    {
        public AppCompatButton(Context context) : base(context) { }
        public AppCompatButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AppCompatCheckBox : CheckBox
    {
        public AppCompatCheckBox(Context context) : base(context) { }
        public AppCompatCheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatCheckBox(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatCheckBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AppCompatRadioButton : RadioButton
    {
        public AppCompatRadioButton(Context context) : base(context) { }
        public AppCompatRadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatRadioButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatRadioButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AppCompatCheckedTextView : CheckedTextView
    {
        public AppCompatCheckedTextView(Context context) : base(context) { }
        public AppCompatCheckedTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatCheckedTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatCheckedTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AppCompatAutoCompleteTextView : AutoCompleteTextView
    {
        public AppCompatAutoCompleteTextView(Context context) : base(context) { }
        public AppCompatAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatAutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatAutoCompleteTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AppCompatMultiAutoCompleteTextView : MultiAutoCompleteTextView
    {
        public AppCompatMultiAutoCompleteTextView(Context context) : base(context) { }
        public AppCompatMultiAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatMultiAutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatMultiAutoCompleteTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AppCompatEditText : EditText
    {
        public AppCompatEditText(Context context) : base(context) { }
        public AppCompatEditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class AppCompatImageView : ImageView
    {
        public AppCompatImageView(Context context) : base(context) { }
        public AppCompatImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class AppCompatSpinner : Spinner
    {
        public AppCompatSpinner(Context context) : base(context) { }
        public AppCompatSpinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatSpinner(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatSpinner(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    /// <summary>A toolbar: title, navigation icon (a tap selects android:id/home) and its menu.</summary>
    public class Toolbar : ViewGroup
    {
        internal Activity homeAsUp;
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Toolbar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected Toolbar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public Menu Menu { get; } = new Menu();
        public event EventHandler<NavigationClickEventArgs> NavigationClick;
        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
        public void SetNavigationIcon(int resId) { }
        public void SetNavigationIcon(Drawable icon) { }
        public void SetTitleTextColor(Color color) { }
        public void InflateMenu(int resId) => new MenuInflater(Context).Inflate(resId, Menu);

        /// <summary>The host taps the navigation (home/up) icon.</summary>
        public void PerformNavigationClick()
        {
            if (NavigationClick != null) { NavigationClick(this, new NavigationClickEventArgs()); return; }
            homeAsUp?.SelectMenuItem(Android.Resource.Id.Home);
        }

        /// <summary>The host taps a menu item of this toolbar.</summary>
        public bool PerformMenuItemClick(int itemId)
        {
            var item = Menu.FindItem(itemId);
            if (MenuItemClick != null) { var e = new MenuItemClickEventArgs(item); MenuItemClick(this, e); return e.Handled; }
            return (Context as Activity)?.SelectMenuItem(itemId) ?? false;
        }

        protected internal override string Describe()
            => "Toolbar" + (Id != NoId ? " #" + ResourceTable.NameOf(Id) : "") + " \"" + Title + "\""
               + (Menu.Items.Count > 0 ? " menu: " + string.Join(", ", Menu.Items.Where(i => i.IsVisible).Select(i => ResourceTable.NameOf(i.ItemId) + (i.TitleFormatted != null ? "=" + i.TitleFormatted : ""))) : "");

        public class NavigationClickEventArgs : EventArgs { }
        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(IMenuItem item) { Item = item; }
            public IMenuItem Item { get; }
            public bool Handled { get; set; } = true;
        }
    }

    /// <summary>A search box: the host types the query with SetQuery.</summary>
    public class SearchView : LinearLayout
    {
        string query = "";
        public SearchView(Context context) : base(context) { }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected SearchView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;
        public event EventHandler<CloseEventArgs> Close;
        public string Query => query;
        public string QueryHint { get; set; }
        public bool Iconified { get; set; } = true;
        public bool IconifiedByDefault { get; set; } = true;
        public void SetIconifiedByDefault(bool v) => IconifiedByDefault = v;
        public void OnActionViewExpanded() => Iconified = false;
        public void SetQuery(string q, bool submit)
        {
            query = q ?? "";
            QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(query));
            if (submit) QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(query));
        }
        protected internal override string Describe() => "SearchView" + (Id != NoId ? " #" + ResourceTable.NameOf(Id) : "") + " \"" + query + "\" (hint: " + QueryHint + ")";

        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(string newText) { NewText = newText; }
            public string NewText { get; }
            public bool Handled { get; set; } = true;
        }
        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(string query) { Query = query; }
            public string Query { get; }
            public bool Handled { get; set; } = true;
        }
        public class CloseEventArgs : EventArgs { public bool Handled { get; set; } }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id);
        public static ColorStateList GetColorStateList(Context context, int id) => ColorStateList.ValueOf(context.Resources.GetColor(id));
        public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);
        /// <summary>The stand-in holds every permission.</summary>
        public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;
        public static void StartForegroundService(Context context, Intent intent) => context.StartForegroundService(intent);
    }

    public class FileProvider : Java.Lang.Object
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file) => Android.Net.Uri.FromFile(file);
    }
}

namespace AndroidX.Core.Content.Resources
{
    public static class ResourcesCompat
    {
        public static int GetColor(Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetColor(id);
        public static Drawable GetDrawable(Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetDrawable(id);
    }
}

namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        /// <summary>The stand-in grants every permission asked for.</summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission) => false;
        public static void FinishAffinity(Activity activity) => activity.FinishAffinity();
        public interface IOnRequestPermissionsResultCallback : IJavaObject
        {
            void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults);
        }
    }

    public static class NotificationCompat
    {
        public const int PriorityDefault = 0;
        public const int PriorityLow = -1;
        public const int PriorityHigh = 1;
        public const int PriorityMax = 2;
        public const int PriorityMin = -2;

        public abstract class Style : Java.Lang.Object { internal abstract string Text { get; } }

        public class BigTextStyle : Style
        {
            string text;
            public BigTextStyle BigText(string cs) { text = cs; return this; }
            public BigTextStyle SetBigContentTitle(string title) => this;
            internal override string Text => text;
        }

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder(Context context, string channelId) { n.ChannelId = channelId; }
            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            public Builder SetTicker(string ticker) { n.TickerText = ticker; return this; }
            public Builder SetSmallIcon(int icon) { n.Icon = icon; return this; }
            public Builder SetLargeIcon(Bitmap icon) => this;
            public Builder SetStyle(Style style) { n.Text = style?.Text ?? n.Text; return this; }
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetPriority(int pri) => this;
            public Builder SetOngoing(bool ongoing) { if (ongoing) n.Flags |= NotificationFlags.OngoingEvent; return this; }
            public Builder SetAutoCancel(bool autoCancel) { if (autoCancel) n.Flags |= NotificationFlags.AutoCancel; return this; }
            public Builder SetChannelId(string channelId) { n.ChannelId = channelId; return this; }
            public Builder SetWhen(long when) => this;
            public Builder SetShowWhen(bool show) => this;
            public Builder SetOnlyAlertOnce(bool once) => this;
            public Builder SetVisibility(int visibility) => this;
            public Builder SetCategory(string category) => this;
            public Builder SetDefaults(int defaults) => this;
            public Builder SetSound(Android.Net.Uri sound) => this;
            public Builder SetVibrate(long[] pattern) => this;
            public Builder AddAction(int icon, string title, PendingIntent intent) { n.Actions.Add((icon, title, intent)); return this; }
            public Notification Build() => n;
        }
    }

    public class NotificationManagerCompat : Java.Lang.Object
    {
        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();
        public void Notify(int id, Notification n) => ((NotificationManager)AndroidHost.AppContext.GetSystemService(Context.NotificationService)).Notify(id, n);
    }
}

namespace AndroidX.Core.Widget
{
    public static class ImageViewCompat
    {
        public static void SetImageTintList(ImageView view, ColorStateList tintList) => view.ImageTintList = tintList;
    }

    public class NestedScrollView : FrameLayout
    {
        public NestedScrollView(Context context) : base(context) { }
        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public NestedScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected NestedScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public bool FullScroll(int direction) => true;
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);
    }
}

namespace AndroidX.ConstraintLayout.Widget
{
    public class ConstraintLayout : ViewGroup
    {
        public ConstraintLayout(Context context) : base(context) { }
        public ConstraintLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ConstraintLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ConstraintLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class Guideline : View
    {
        public Guideline(Context context) : base(context) { }
        public Guideline(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace AndroidX.CardView.Widget
{
    public class CardView : FrameLayout
    {
        public CardView(Context context) : base(context) { }
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CardView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected CardView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public float Radius { get; set; }
        public float CardElevation { get; set; }
        public void SetCardBackgroundColor(Color color) => SetBackgroundColor(color);
    }
}

namespace AndroidX.DrawerLayout.Widget
{
    /// <summary>A drawer layout: children other than the first are drawers, open or closed.</summary>
    public class DrawerLayout : ViewGroup
    {
        readonly HashSet<View> open = new HashSet<View>();
        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public DrawerLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected DrawerLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public event EventHandler<DrawerOpenedEventArgs> DrawerOpened;
        public event EventHandler<DrawerClosedEventArgs> DrawerClosed;

        View Drawer(int gravity)
        {
            var drawers = Children.Skip(1).ToList();
            if (drawers.Count == 0) return null;
            bool right = (gravity & (int)GravityFlags.Right) == (int)GravityFlags.Right && (gravity & (int)GravityFlags.Left) != (int)GravityFlags.Left || gravity == (int)GravityFlags.End;
            return right ? drawers.Last() : drawers.First();
        }
        public void OpenDrawer(int gravity) => OpenDrawer(Drawer(gravity));
        public void OpenDrawer(GravityFlags gravity) => OpenDrawer((int)gravity);
        public void OpenDrawer(View drawer) { if (drawer != null && open.Add(drawer)) DrawerOpened?.Invoke(this, new DrawerOpenedEventArgs(drawer)); }
        public void CloseDrawer(int gravity) => CloseDrawer(Drawer(gravity));
        public void CloseDrawer(GravityFlags gravity) => CloseDrawer((int)gravity);
        public void CloseDrawer(View drawer) { if (drawer != null && open.Remove(drawer)) DrawerClosed?.Invoke(this, new DrawerClosedEventArgs(drawer)); }
        public void CloseDrawers() { foreach (var d in open.ToList()) CloseDrawer(d); }
        public bool IsDrawerOpen(int gravity) { var d = Drawer(gravity); return d != null && open.Contains(d); }
        public bool IsDrawerOpen(GravityFlags gravity) => IsDrawerOpen((int)gravity);
        public bool IsDrawerOpen(View drawer) => open.Contains(drawer);
        public void SetDrawerLockMode(int lockMode) { }
        public void AddDrawerListener(IDrawerListener l) { DrawerOpened += (s, e) => l.OnDrawerOpened(e.DrawerView); DrawerClosed += (s, e) => l.OnDrawerClosed(e.DrawerView); }

        internal override bool ChildInSight(View child) => child == GetChildAt(0) || open.Contains(child);
        internal override bool DumpChildren => false;
        protected internal override string Describe()
        {
            var sb = new System.Text.StringBuilder("DrawerLayout" + (Id != NoId ? " #" + ResourceTable.NameOf(Id) : ""));
            var main = GetChildAt(0);
            string Indent(View v) => "  " + AndroidHost.Dump(v).TrimEnd().Replace("\n", "\n  ");
            if (main != null) sb.AppendLine().Append(Indent(main));
            foreach (var d in open) sb.AppendLine().Append("  [drawer]").AppendLine().Append(Indent(d));
            return sb.ToString();
        }

        public interface IDrawerListener : IJavaObject { void OnDrawerOpened(View drawerView); void OnDrawerClosed(View drawerView); }
        public class DrawerOpenedEventArgs : EventArgs { public DrawerOpenedEventArgs(View v) { DrawerView = v; } public View DrawerView { get; } }
        public class DrawerClosedEventArgs : EventArgs { public DrawerClosedEventArgs(View v) { DrawerView = v; } public View DrawerView { get; } }
    }
}
