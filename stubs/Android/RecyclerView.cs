// Stand-in for AndroidX RecyclerView: the adapter creates and binds a holder for every item (no
// recycling, no scrolling); item views are the recycler's children, so the host can tap them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : ViewGroup
    {
        public const int NoPosition = -1;
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;
        public const int Vertical = 1;
        public const int Horizontal = 0;

        Adapter adapter;
        LayoutManager layout;
        ItemAnimator animator = new DefaultItemAnimator();
        readonly List<ViewHolder> holders = new List<ViewHolder>();
        readonly List<ItemDecoration> decorations = new List<ItemDecoration>();
        readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RecyclerView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool HasFixedSize { get; set; }
        public bool NestedScrollingEnabled { get; set; } = true;
        public int ScrollState { get; private set; }

        public void SetHasFixedSize(bool v) => HasFixedSize = v;
        public Adapter GetAdapter() => adapter;
        public LayoutManager GetLayoutManager() => layout;
        public ItemAnimator GetItemAnimator() => animator;
        public void SetItemAnimator(ItemAnimator a) => animator = a;
        public void SetLayoutManager(LayoutManager lm) { layout = lm; if (lm != null) lm.recycler = this; }
        public void AddItemDecoration(ItemDecoration d) => decorations.Add(d);
        public void AddItemDecoration(ItemDecoration d, int index) => decorations.Insert(index, d);
        public void RemoveItemDecoration(ItemDecoration d) => decorations.Remove(d);
        public void AddOnScrollListener(OnScrollListener l) => scrollListeners.Add(l);
        public void RemoveOnScrollListener(OnScrollListener l) => scrollListeners.Remove(l);
        public void ClearOnScrollListeners() => scrollListeners.Clear();
        public void SetOnFlingListener(OnFlingListener l) { }
        public void ScrollToPosition(int position) { }
        public void SmoothScrollToPosition(int position) { }
        public void SmoothScrollBy(int dx, int dy) { }

        public void SetAdapter(Adapter a)
        {
            if (adapter != null) adapter.observers.Remove(this);
            adapter = a;
            if (adapter != null) adapter.observers.Add(this);
            Rebuild();
        }

        public void SwapAdapter(Adapter a, bool removeAndRecycleExistingViews) => SetAdapter(a);

        public ViewHolder GetChildViewHolder(View child) => holders.FirstOrDefault(h => h.ItemView == child);
        public int GetChildAdapterPosition(View child) => GetChildViewHolder(child)?.AdapterPosition ?? NoPosition;
        public int GetChildLayoutPosition(View child) => GetChildAdapterPosition(child);
        public ViewHolder FindViewHolderForAdapterPosition(int position) => holders.FirstOrDefault(h => h.AdapterPosition == position);
        public ViewHolder FindViewHolderForLayoutPosition(int position) => FindViewHolderForAdapterPosition(position);

        /// <summary>The host's scroll: tells the scroll listeners the list moved (dy rows) and settled.</summary>
        public void PerformScroll(int dx, int dy)
        {
            foreach (var l in scrollListeners.ToList()) { l.OnScrollStateChanged(this, ScrollStateDragging); l.OnScrolled(this, dx, dy); }
            foreach (var l in scrollListeners.ToList()) l.OnScrollStateChanged(this, ScrollStateIdle);
        }

        /// <summary>Makes a holder for every item and binds it.</summary>
        internal void Rebuild()
        {
            foreach (var h in holders) adapter?.OnViewRecycled(h);
            holders.Clear();
            RemoveAllViews();
            if (adapter == null) return;
            int n = adapter.ItemCount;
            for (int i = 0; i < n; i++)
            {
                var h = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                h.position = i;
                h.ItemViewType = adapter.GetItemViewType(i);
                h.recycler = this;
                holders.Add(h);
                (h.ItemView.Parent as ViewGroup)?.RemoveView(h.ItemView);
                base.AddView(h.ItemView, -1);
                adapter.OnBindViewHolder(h, i, new List<Java.Lang.Object>());
            }
        }

        internal void Rebind(int start, int count)
        {
            foreach (var h in holders.Where(h => h.position >= start && h.position < start + count).ToList())
                adapter.OnBindViewHolder(h, h.position, new List<Java.Lang.Object>());
        }

        protected internal override string Describe() => base.Describe() + " (" + (adapter?.ItemCount ?? 0) + " items)";

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> observers = new List<RecyclerView>();
            protected Adapter() { }
            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual void OnBindViewHolder(ViewHolder holder, int position, IList<Java.Lang.Object> payloads) => OnBindViewHolder(holder, position);
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => NoPosition;
            public virtual void OnViewRecycled(Java.Lang.Object holder) { }
            public virtual void OnAttachedToRecyclerView(RecyclerView recyclerView) { }
            public bool HasStableIds { get; set; }
            public void SetHasStableIds(bool v) => HasStableIds = v;

            void Each(Action<RecyclerView> a) { foreach (var r in observers.ToList()) a(r); }
            public void NotifyDataSetChanged() => Each(r => r.Rebuild());
            public void NotifyItemChanged(int position) => Each(r => r.Rebind(position, 1));
            public void NotifyItemChanged(int position, Java.Lang.Object payload) => NotifyItemChanged(position);
            public void NotifyItemRangeChanged(int start, int count) => Each(r => r.Rebind(start, count));
            public void NotifyItemInserted(int position) => Each(r => r.Rebuild());
            public void NotifyItemRangeInserted(int start, int count) => Each(r => r.Rebuild());
            public void NotifyItemRemoved(int position) => Each(r => r.Rebuild());
            public void NotifyItemRangeRemoved(int start, int count) => Each(r => r.Rebuild());
            public void NotifyItemMoved(int from, int to) => Each(r => r.Rebuild());
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            internal int position = NoPosition;
            internal RecyclerView recycler;
            protected ViewHolder(View itemView) { ItemView = itemView ?? throw new ArgumentException("itemView may not be null"); }
            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public View ItemView { get; }
            public int AdapterPosition => position;
            public int LayoutPosition => position;
            public int BindingAdapterPosition => position;
            public int AbsoluteAdapterPosition => position;
            public int ItemViewType { get; internal set; }
            public long ItemId => recycler?.adapter?.GetItemId(position) ?? NoPosition;
            public bool IsRecyclable { get; set; } = true;
            public void SetIsRecyclable(bool v) => IsRecyclable = v;
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView recycler;
            protected LayoutManager() { }
            protected LayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public int ItemCount => recycler?.adapter?.ItemCount ?? 0;
            public int ChildCount => recycler?.ChildCount ?? 0;
            public View GetChildAt(int index) => recycler?.GetChildAt(index);
            public int GetPosition(View view) => recycler?.GetChildAdapterPosition(view) ?? NoPosition;
            public virtual View FindViewByPosition(int position) => recycler?.FindViewHolderForAdapterPosition(position)?.ItemView;
            public virtual bool CanScrollHorizontally() => false;
            public virtual bool CanScrollVertically() => false;
            public virtual void ScrollToPosition(int position) { }
            public virtual IParcelable OnSaveInstanceState() => new State();
            public virtual void OnRestoreInstanceState(IParcelable state) { }
            public int Width => 0;
            public int Height => 0;
            public int PaddingLeft => 0;
            public int PaddingRight => 0;
            public int PaddingTop => 0;
            public int PaddingBottom => 0;
            public int GetDecoratedLeft(View v) => 0;
            public int GetDecoratedRight(View v) => 0;
            public int GetDecoratedTop(View v) => 0;
            public int GetDecoratedBottom(View v) => 0;
            public int GetDecoratedMeasuredWidth(View v) => 0;
            public int GetDecoratedMeasuredHeight(View v) => 0;
        }

        public class State : Java.Lang.Object, IParcelable
        {
            public int ItemCount { get; internal set; }
        }

        public abstract class ItemDecoration : Java.Lang.Object
        {
            protected ItemDecoration() { }
            protected ItemDecoration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state) { }
            public virtual void OnDraw(Canvas c, RecyclerView parent, State state) { }
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            protected OnScrollListener() { }
            protected OnScrollListener(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
        }

        public abstract class OnFlingListener : Java.Lang.Object
        {
            public abstract bool OnFling(int velocityX, int velocityY);
        }

        public abstract class ItemAnimator : Java.Lang.Object
        {
            public long AddDuration { get; set; }
            public long RemoveDuration { get; set; }
            public long ChangeDuration { get; set; }
            public long MoveDuration { get; set; }
        }

    }

    public class DefaultItemAnimator : RecyclerView.ItemAnimator
    {
        public bool SupportsChangeAnimations { get; set; } = true;
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;
        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; ReverseLayout = reverseLayout; }
        public LinearLayoutManager(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context) { }
        protected LinearLayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public int Orientation { get; set; }
        public bool ReverseLayout { get; set; }
        public bool StackFromEnd { get; set; }
        protected virtual bool IsLayoutRTL => false;
        public override bool CanScrollHorizontally() => Orientation == Horizontal;
        public override bool CanScrollVertically() => Orientation == Vertical;
        // Every item is laid out, so every item counts as visible.
        public int FindFirstVisibleItemPosition() => ItemCount > 0 ? 0 : RecyclerView.NoPosition;
        public int FindFirstCompletelyVisibleItemPosition() => FindFirstVisibleItemPosition();
        public int FindLastVisibleItemPosition() => ItemCount - 1;
        public int FindLastCompletelyVisibleItemPosition() => ItemCount - 1;
        public void ScrollToPositionWithOffset(int position, int offset) { }
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }
        public GridLayoutManager(Context context, int spanCount, int orientation, bool reverseLayout) : base(context, orientation, reverseLayout) { SpanCount = spanCount; }
        public GridLayoutManager(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context) { SpanCount = 1; }
        protected GridLayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public int SpanCount { get; set; }
        public SpanSizeLookup SpanSizeLookupValue { get; private set; }
        public void SetSpanSizeLookup(SpanSizeLookup l) => SpanSizeLookupValue = l;
        public abstract class SpanSizeLookup : Java.Lang.Object { public abstract int GetSpanSize(int position); }
    }

    public class StaggeredGridLayoutManager : RecyclerView.LayoutManager
    {
        public StaggeredGridLayoutManager(int spanCount, int orientation) { SpanCount = spanCount; }
        public int SpanCount { get; }
    }

    /// <summary>Measures from the layout manager; every view has size 0 here.</summary>
    public abstract class OrientationHelper : Java.Lang.Object
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;
        protected readonly RecyclerView.LayoutManager layoutManager;
        OrientationHelper(RecyclerView.LayoutManager lm) { layoutManager = lm; }
        public static OrientationHelper CreateVerticalHelper(RecyclerView.LayoutManager lm) => new V(lm);
        public static OrientationHelper CreateHorizontalHelper(RecyclerView.LayoutManager lm) => new H(lm);
        public abstract int GetDecoratedStart(View view);
        public abstract int GetDecoratedEnd(View view);
        public abstract int GetDecoratedMeasurement(View view);
        public abstract int StartAfterPadding { get; }
        public abstract int EndAfterPadding { get; }
        public abstract int TotalSpace { get; }
        sealed class V : OrientationHelper
        {
            public V(RecyclerView.LayoutManager lm) : base(lm) { }
            public override int GetDecoratedStart(View v) => layoutManager.GetDecoratedTop(v);
            public override int GetDecoratedEnd(View v) => layoutManager.GetDecoratedBottom(v);
            public override int GetDecoratedMeasurement(View v) => layoutManager.GetDecoratedMeasuredHeight(v);
            public override int StartAfterPadding => layoutManager.PaddingTop;
            public override int EndAfterPadding => layoutManager.Height - layoutManager.PaddingBottom;
            public override int TotalSpace => layoutManager.Height - layoutManager.PaddingTop - layoutManager.PaddingBottom;
        }
        sealed class H : OrientationHelper
        {
            public H(RecyclerView.LayoutManager lm) : base(lm) { }
            public override int GetDecoratedStart(View v) => layoutManager.GetDecoratedLeft(v);
            public override int GetDecoratedEnd(View v) => layoutManager.GetDecoratedRight(v);
            public override int GetDecoratedMeasurement(View v) => layoutManager.GetDecoratedMeasuredWidth(v);
            public override int StartAfterPadding => layoutManager.PaddingLeft;
            public override int EndAfterPadding => layoutManager.Width - layoutManager.PaddingRight;
            public override int TotalSpace => layoutManager.Width - layoutManager.PaddingLeft - layoutManager.PaddingRight;
        }
    }

    public abstract class SnapHelper : RecyclerView.OnFlingListener
    {
        RecyclerView attached;
        public virtual void AttachToRecyclerView(RecyclerView recyclerView)
        {
            attached = recyclerView;
            recyclerView?.SetOnFlingListener(this);
        }
        public abstract int[] CalculateDistanceToFinalSnap(RecyclerView.LayoutManager layoutManager, View targetView);
        public abstract View FindSnapView(RecyclerView.LayoutManager layoutManager);
        public abstract int FindTargetSnapPosition(RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY);
        public override bool OnFling(int velocityX, int velocityY) => false;
    }

    public class LinearSnapHelper : SnapHelper
    {
        public override int[] CalculateDistanceToFinalSnap(RecyclerView.LayoutManager layoutManager, View targetView) => new int[2];
        public override View FindSnapView(RecyclerView.LayoutManager layoutManager) => null;
        public override int FindTargetSnapPosition(RecyclerView.LayoutManager layoutManager, int velocityX, int velocityY) => RecyclerView.NoPosition;
    }

    public class PagerSnapHelper : LinearSnapHelper { }

    public class DividerItemDecoration : RecyclerView.ItemDecoration
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;
        public DividerItemDecoration(Context context, int orientation) { }
        public void SetDrawable(Drawable drawable) { }
    }

    /// <summary>Swipe/drag support: the host swipes a row with Swipe(position, direction).</summary>
    public class ItemTouchHelper : RecyclerView.ItemDecoration
    {
        public const int Left = 4;
        public const int Right = 8;
        public const int Up = 1;
        public const int Down = 2;
        public const int Start = 16;
        public const int End = 32;
        public const int ActionStateIdle = 0;
        public const int ActionStateSwipe = 1;
        public const int ActionStateDrag = 2;
        readonly Callback callback;
        RecyclerView recycler;
        public ItemTouchHelper(Callback callback) { this.callback = callback; }
        public void AttachToRecyclerView(RecyclerView recyclerView) { recycler = recyclerView; recyclerView?.AddItemDecoration(this); }

        /// <summary>The host swipes the row at <paramref name="position"/>; allowed only if the callback's flags permit it.</summary>
        public bool Swipe(int position, int direction)
        {
            var h = recycler?.FindViewHolderForAdapterPosition(position);
            if (h == null) return false;
            int flags = callback.GetMovementFlags(recycler, h);
            if (((flags >> 8) & direction) == 0) return false;
            callback.OnChildDraw(new Canvas(), recycler, h, direction == Left ? -1 : 1, 0, ActionStateSwipe, true);
            callback.OnSwiped(h, direction);
            return true;
        }

        public abstract class Callback : Java.Lang.Object
        {
            protected Callback() { }
            protected Callback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public abstract int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder);
            public abstract bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target);
            public abstract void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction);
            public virtual void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive) { }
            public virtual bool IsLongPressDragEnabled => true;
            public virtual bool IsItemViewSwipeEnabled => true;
            public static int MakeMovementFlags(int dragFlags, int swipeFlags) => MakeFlag(ActionStateIdle, swipeFlags | dragFlags) | MakeFlag(ActionStateSwipe, swipeFlags) | MakeFlag(ActionStateDrag, dragFlags);
            public static int MakeFlag(int actionState, int directions) => directions << (actionState * 8);
        }
    }
}
