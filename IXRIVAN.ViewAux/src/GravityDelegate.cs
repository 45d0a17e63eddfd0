using System;
using System.Linq;

using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using PacketParser.Entities;
namespace IXRIVAN.ViewAux
{
    /// <summary>
    /// This class facilitates the scrolling of the RecyclerView controlled by the GravitySnapHelper class.
    /// </summary>
    public class GravityDelegate
    {
        /// <summary>
        /// Each helper is created on first use from the layout manager passed at that time, then
        /// reused for every later call.
        /// </summary>
        private OrientationHelper verticalHelper;
        private OrientationHelper horizontalHelper;
        private readonly GravityFlags gravity;
        /// <summary>
        /// Set only for Start or End gravity, so vertical gravities never swap start and end.
        /// </summary>
        private bool isRtlHorizontal;
        private bool snapLastItem;
        private GravitySnapHelper.ISnapListener listener;
        /// <summary>
        /// True when the last FindSnapView call found a view; SnapScrollListener reads it and
        /// clears it.
        /// </summary>
        private bool snapping;
        private readonly RecyclerView.OnScrollListener mScrollListener;

        public GravityDelegate(GravityFlags gravity) :
            this(gravity, false, null)
        {
        }


        public GravityDelegate(GravityFlags gravity, GravitySnapHelper.ISnapListener listener) :
            this(gravity, false, listener)
        {
        }


        public GravityDelegate(GravityFlags gravity, bool enableSnapLast, GravitySnapHelper.ISnapListener listener)
        {
            var monitor = new PacketParser.Entities.PerfMonitor(".ctor", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravityDelegate.cs");
            try{
				// Only these exact single values pass, so combined flags such as Start | Top fall
				// to default. The rest of the class compares against these four.
				switch (gravity)
				{
					case GravityFlags.Start:
					case GravityFlags.End:
					case GravityFlags.Bottom:
					case GravityFlags.Top:
						break;
					default:
						throw new ArgumentOutOfRangeException("Invalid gravity value. Use START | END | BOTTOM | TOP constants");
				}

				this.snapLastItem = enableSnapLast;
				this.gravity = gravity;
				this.listener = listener;
				this.mScrollListener = new SnapScrollListener(this);
			}
			catch (System.Exception ex)
			{
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
			}
			finally
			{
				monitor.Dispose("");
			}
		}

        /// <summary>
        /// This method is responsible for enforcing gravity to our RecyclerView object
        /// </summary>
        /// <param name="recyclerView"> The RecyclerView object to gravitationalize</param>
        public void AttachToRecyclerView(RecyclerView recyclerView)
        {
            var monitor = new PacketParser.Entities.PerfMonitor("AttachToRecyclerView", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravityDelegate.cs");
            try{
				if (recyclerView != null)
				{
					// Clears any existing fling listener so the base SnapHelper attach that
					// follows does not throw.
					recyclerView.SetOnFlingListener(null);
					if (gravity == GravityFlags.Start || gravity == GravityFlags.End)
					{
						// Below this API level isRtlHorizontal stays false, and the layout is
						// treated as left-to-right.
						if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr2)
						{
							this.isRtlHorizontal = recyclerView.Context.Resources.Configuration.LayoutDirection == LayoutDirection.Rtl;
						}
					}
					if (listener != null)
					{
						recyclerView.AddOnScrollListener(mScrollListener);
					}
				}
			}
			catch (System.Exception ex)
			{
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
			}
			finally
			{
				monitor.Dispose("");
			}
		}

        /// <summary>
        /// This method calculates the snap needed for our RecyclerView
        /// </summary>
        /// <param name="layoutManager"> The layout of our RecyclerView</param>
        /// <param name="targetView"> The targetView needed to call the next snap of the RecyclerView</param>
        /// <returns>Snap distances of the RecyclerView to call each time</returns>
        public int[] CalculateDistanceToFinalSnap(RecyclerView.LayoutManager layoutManager, View targetView)
        {
            var monitor = new PacketParser.Entities.PerfMonitor("CalculateDistanceToFinalSnap", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravityDelegate.cs");
            try{
				// @out holds {dx, dy}. Example, left-to-right with Start gravity: decorated start
				// 40 and start padding 16 give dx = 24.
				var @out = new int[2];

				// Any horizontal gravity other than Start is treated as End, and any vertical one
				// other than Top as Bottom. An axis that cannot scroll gets 0.
				if (layoutManager.CanScrollHorizontally())
				{
					if (gravity == GravityFlags.Start)
					{
						@out[0] = DistanceToStart(targetView, GetHorizontalHelper(layoutManager), false);
					}
					else
					{ // gravity == END
						@out[0] = DistanceToEnd(targetView, GetHorizontalHelper(layoutManager), false);
					}
				}
				else
				{
					@out[0] = 0;
				}

				if (layoutManager.CanScrollVertically())
				{
					if (gravity == GravityFlags.Top)
					{
						@out[1] = DistanceToStart(targetView, GetVerticalHelper(layoutManager), false);
					}
					else
					{ // gravity == BOTTOM
						@out[1] = DistanceToEnd(targetView, GetVerticalHelper(layoutManager), false);
					}
				}
				else
				{
					@out[1] = 0;
				}

				return @out;
			}
			catch (System.Exception ex)
			{
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
				return null;
			}
			finally
			{
				monitor.Dispose("");
			}
        }

        /// <summary>
        /// Finds the final snapping position of the RecyclerView
        /// </summary>
        /// <param name="layoutManager"> The layout of our RecyclerView</param>
        /// <returns>The final snapping point of our RecyclerView</returns>
        public View FindSnapView(RecyclerView.LayoutManager layoutManager)
        {
            var monitor = new PacketParser.Entities.PerfMonitor("FindSnapView", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravityDelegate.cs");
            try{
				View snapView = null;

				// Only LinearLayoutManager and its subclasses, such as GridLayoutManager, are
				// handled. Any other manager gets no snap view.
				if (layoutManager is LinearLayoutManager)
				{
					switch (gravity)
					{
						case GravityFlags.Start:
							snapView = FindStartView(layoutManager, GetHorizontalHelper(layoutManager));
							break;
						case GravityFlags.End:
							snapView = FindEndView(layoutManager, GetHorizontalHelper(layoutManager));
							break;
						case GravityFlags.Top:
							snapView = FindStartView(layoutManager, GetVerticalHelper(layoutManager));
							break;
						case GravityFlags.Bottom:
							snapView = FindEndView(layoutManager, GetVerticalHelper(layoutManager));
							break;
					}
				}

				snapping = snapView != null;
				return snapView;
			}
			catch (System.Exception ex)
			{
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
				return null;
			}
			finally
			{
				monitor.Dispose("");
			}
        }

        /// <summary>
        /// Enable snapping of the last item of our RecyclerView
        /// </summary>
        /// <param name="snap"> Whether or not to snap the last item of our RecyclerView</param>
        public void EnableLastItemSnap(bool snap)
        {
            var monitor = new PacketParser.Entities.PerfMonitor("EnableLastItemSnap", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravityDelegate.cs");
            try{
				this.snapLastItem = snap;
			}
			catch (System.Exception ex)
			{
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
			}
			finally
			{
				monitor.Dispose("");
			}
		}

        /// <summary>
        /// Calculates the distance between the current position of the currently viewed item in the RecyclerView and the reference, 
        /// i.e. the most end/start depending on the gravity
        /// </summary>
        /// <param name="targetView"> The View related to the current RecyclerView </param>
        /// <param name="helper"> OrientationHelper object handling the RecyclerView orientation</param>
        /// <param name="fromEnd"> Whether the direlction is from the End (Right) of the screem or not</param>
        /// <returns></returns>
        private int DistanceToStart(View targetView, OrientationHelper helper, bool fromEnd)
        {
            var monitor = new PacketParser.Entities.PerfMonitor("DistanceToStart", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravityDelegate.cs");
            try{
				// In a right-to-left horizontal list the visual start is the layout end, so the
				// end edge is measured instead. Passing true keeps DistanceToEnd from swapping
				// back, which would recurse without end.
				if (isRtlHorizontal && !fromEnd)
				{
					return DistanceToEnd(targetView, helper, true);
				}

				return helper.GetDecoratedStart(targetView) - helper.StartAfterPadding;
			}
			catch (System.Exception ex)
			{
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
				return 0;
			}
			finally
			{
				monitor.Dispose("");
			}
        }

        /// <summary>
        /// Calculates the distance between the current position of the currently viewed item in the RecyclerView and the reference, 
        /// i.e. the most end/start depending on the gravity
        /// </summary>
        /// <param name="targetView"> The View related to the current RecyclerView </param>
        /// <param name="helper"> OrientationHelper object handling the RecyclerView orientation</param>
        /// <param name="fromStart"> Whether the direlction is from the Start (Left) of the screem or not</param>
        /// <returns></returns>
        private int DistanceToEnd(View targetView, OrientationHelper helper, bool fromStart)
        {
            var monitor = new PacketParser.Entities.PerfMonitor("DistanceToEnd", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravityDelegate.cs");
            try{
				if (isRtlHorizontal && !fromStart)
				{
					return DistanceToStart(targetView, helper, true);
				}

				// Example: decorated end 1030 and EndAfterPadding 1000 give 30, a forward scroll
				// that puts the view's end on the edge.
				return helper.GetDecoratedEnd(targetView) - helper.EndAfterPadding;
			}
			catch (System.Exception ex)
			{
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
				return 0;
			}
			finally
			{
				monitor.Dispose("");
			}
        }

        /// <summary>
        /// Finds the start of the current RecyclerView, i.e. depending on the orientation and gravity of the RecyclerView
        /// </summary>
        /// <param name="layoutManager"> The layout of our RecyclerView</param>
        /// <param name="helper"> OrientationHelper object handling the RecyclerView orientation</param>
        /// <returns></returns>
        private View FindStartView(RecyclerView.LayoutManager layoutManager, OrientationHelper helper)
        {
            var monitor = new PacketParser.Entities.PerfMonitor("FindStartView", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravityDelegate.cs");
            try{
				if (layoutManager is LinearLayoutManager)
				{
					int firstChild = ((LinearLayoutManager)layoutManager).FindFirstVisibleItemPosition();
					int nextChildOffset = 1;
					if (layoutManager is GridLayoutManager)
					{
						// In a grid the next row starts SpanCount positions on. Example: SpanCount
						// 3 gives 1 + 2 = 3.
						nextChildOffset += ((GridLayoutManager)layoutManager).SpanCount - 1;
					}
					if (firstChild == RecyclerView.NoPosition)
					{
						return null;
					}
					View firstView = layoutManager.FindViewByPosition(firstChild);
					// visibleFraction is the fraction of the first view still on screen. Left-to-right
					// example: decorated end 120 of a 200-wide view gives 0.6. Right-to-left
					// example: TotalSpace 1000 minus start 880, over 200, also gives 0.6.
					float visibleFraction;
					if (isRtlHorizontal)
					{
						visibleFraction = (float)(helper.TotalSpace - helper.GetDecoratedStart(firstView))
							  / helper.GetDecoratedMeasurement(firstView);
					}
					else
					{
						visibleFraction = (float)helper.GetDecoratedEnd(firstView)
							  / helper.GetDecoratedMeasurement(firstView);
					}
					bool atLastItem = ((LinearLayoutManager)layoutManager).FindLastCompletelyVisibleItemPosition() == layoutManager.ItemCount - 1;
					// If more than half of the first view shows, snap back to it. Once the last
					// item is fully visible, snap to the first view only when snapLastItem is set;
					// otherwise return null and leave the list as it is.
					if (visibleFraction > 0.5f && !atLastItem)
					{
						return firstView;
					}
					else if (snapLastItem && atLastItem)
					{
						return firstView;
					}
					else if (atLastItem)
					{
						return null;
					}

					// The first view is mostly scrolled away, so the next item or grid row is
					// chosen. This is null if that view is not laid out.
					return layoutManager.FindViewByPosition(firstChild + nextChildOffset);
				}
				return null;
			}
			catch (System.Exception ex)
			{
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
				return null;
			}
			finally
			{
				monitor.Dispose("");
			}
        }

        /// <summary>
        /// Returns the end position of the RecyclerView held by our lalyout manager
        /// </summary>
        /// <param name="layoutManager"> Our RecyclerView layout manager</param>
        /// <param name="helper"> OrientationHelper object handling the RecyclerView orientation</param>
        /// <returns></returns>
        private View FindEndView(RecyclerView.LayoutManager layoutManager, OrientationHelper helper)
        {
            var monitor = new PacketParser.Entities.PerfMonitor("FindEndView", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravityDelegate.cs");
            try{
				if (layoutManager is LinearLayoutManager)
				{
					int lastChild = ((LinearLayoutManager)layoutManager).FindLastVisibleItemPosition();
					int nextChildOffset = 1;
					if (layoutManager is GridLayoutManager)
					{
						nextChildOffset += ((GridLayoutManager)layoutManager).SpanCount - 1;
					}
					if (lastChild == RecyclerView.NoPosition)
					{
						return null;
					}
					View lastChildView = layoutManager.FindViewByPosition(lastChild);
					float visibleFraction;
					if (isRtlHorizontal)
					{
						visibleFraction = (float)helper.GetDecoratedEnd(lastChildView)
							   / helper.GetDecoratedMeasurement(lastChildView);
					}
					else
					{
						// Fraction of the last view on screen. Example: TotalSpace 1000 minus
						// start 900, over a 200-wide view, gives 0.5. That is not above the
						// threshold, so the item before it is chosen.
						visibleFraction = (float)(helper.TotalSpace - helper.GetDecoratedStart(lastChildView))
							   / helper.GetDecoratedMeasurement(lastChildView);
					}
					// Mirror of FindStartView: here a fully visible first item plays the role of
					// the last item, and snapLastItem governs it too.
					bool atFirstItem = ((LinearLayoutManager)layoutManager).FindFirstCompletelyVisibleItemPosition() == 0;
					if (visibleFraction > 0.5f && !atFirstItem)
					{
						return lastChildView;
					}
					else if (snapLastItem && atFirstItem)
					{
						return lastChildView;
					}
					else if (atFirstItem)
					{
						return null;
					}

					return layoutManager.FindViewByPosition(lastChild - nextChildOffset);
				}
				return null;
			}
			catch (System.Exception ex)
			{
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
				return null;
			}
			finally
			{
				monitor.Dispose("");
			}
        }

        /// <summary>
        /// Gets the final position of the RecyclerView
        /// </summary>
        /// <param name="recyclerView">The Recycler View to get the last position of</param>
        /// <returns>Last Position</returns>
        private int GetSnappedPosition(RecyclerView recyclerView)
        {
            var monitor = new PacketParser.Entities.PerfMonitor("GetSnappedPosition", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravityDelegate.cs");
            try{
				var layoutManager = recyclerView.GetLayoutManager();
				var itemPosition = RecyclerView.NoPosition;

				if (layoutManager is LinearLayoutManager)
				{
					// Start and Top report the first fully visible item, End and Bottom the last.
					// Other layout managers give NoPosition.
					if (gravity == GravityFlags.Start || gravity == GravityFlags.Top)
					{
						return ((LinearLayoutManager)layoutManager).FindFirstCompletelyVisibleItemPosition();
					}
					else if (gravity == GravityFlags.End || gravity == GravityFlags.Bottom)
					{
						return ((LinearLayoutManager)layoutManager).FindLastCompletelyVisibleItemPosition();
					}
				}
				return itemPosition;
			}
			catch (System.Exception ex)
			{
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");

				return 0;
			}
			finally
			{
				monitor.Dispose("");
			}
        }

        /// <summary>
        /// This method handles the layout manager of the RecyclerView when there is a verticalHelper
        /// </summary>
        /// <param name="layoutManager"> Layout manager of the RecyclerView</param>
        /// <returns></returns>
        private OrientationHelper GetVerticalHelper(RecyclerView.LayoutManager layoutManager)
        {
            var monitor = new PacketParser.Entities.PerfMonitor("GetVerticalHelper", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravityDelegate.cs");
            try{
				if (verticalHelper == null)
				{
					verticalHelper = OrientationHelper.CreateVerticalHelper(layoutManager);
				}

				return verticalHelper;
			}
			catch (System.Exception ex)
			{
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
				return null;
			}
			finally
			{
				monitor.Dispose("");
			}
        }

        /// <summary>
        /// This method handles the layout manager of the RecyclerView when there is a HorizontalHelper
        /// </summary>
        /// <param name="layoutManager"> Layout manager of the RecyclerView</param>
        /// <returns></returns>
        private OrientationHelper GetHorizontalHelper(RecyclerView.LayoutManager layoutManager)
        {
            var monitor = new PacketParser.Entities.PerfMonitor("GetHorizontalHelper", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravityDelegate.cs");
            try{
				if (horizontalHelper == null)
				{
					horizontalHelper = OrientationHelper.CreateHorizontalHelper(layoutManager);
				}

				return horizontalHelper;
			}
			catch (System.Exception ex)
			{
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
				return null;
			}
			finally
			{
				monitor.Dispose("");
			}
        }

        /// <summary>
        /// This class handles an extension for the RecyclerView snapping feature
        /// </summary>
        private class SnapScrollListener : RecyclerView.OnScrollListener
        {
            private GravityDelegate del;

            public SnapScrollListener(GravityDelegate del)
            {
                this.del = del;
            }

            /// <summary>
            /// Callback method used to distinguish the propoer snapping of the RecyclerView
            /// </summary>
            /// <param name="recyclerView"> The RecyclerView to change the listener on scrolling</param>
            /// <param name="newState"> New RecyclerView state</param>
			public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
			{
				base.OnScrollStateChanged(recyclerView, newState);

				// Settling clears the flag. Only a FindSnapView call that finds a view after this
				// point lets the idle branch below report a snap.
				if (newState == RecyclerView.ScrollStateSettling)
				{
					del.snapping = false;
				}

				// Reports once per stop: the flag is cleared after use, and NoPosition is never
				// passed to onSnap.
				if (newState == RecyclerView.ScrollStateIdle && del.snapping && del.listener != null)
				{
					var position = del.GetSnappedPosition(recyclerView);
					if (position != RecyclerView.NoPosition)
					{
						del.listener.onSnap(position);
					}

					del.snapping = false;
				}
			}
        }
    }
}
