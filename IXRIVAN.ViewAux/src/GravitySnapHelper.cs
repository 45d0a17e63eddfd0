using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using PacketParser.Entities;
using AndroidX.RecyclerView.Widget;

namespace IXRIVAN.ViewAux
{
    /// <summary>
    /// This class extends the LinearSnapHelper class ot the RecyclerView so that it can gravitate toward a chosen edge of the screen.
    /// </summary>
    public class GravitySnapHelper : LinearSnapHelper
    {

        /// <summary>
        /// All snapping logic lives in deleg. The overrides below forward to it, each one timed and
        /// with its errors logged.
        /// </summary>
        private GravityDelegate deleg;

        /// <summary>
        /// Constructor for GravitySnapHelper
        /// </summary>
        /// <param name="gravity"> Start, End, Top or Bottom</param>
        public GravitySnapHelper(GravityFlags gravity) : this(gravity, false, null)
        {
        }

        /// <summary>
        /// Constructor for GravitySnapHelper
        /// </summary>
        /// <param name="gravity"> Start, End, Top or Bottom</param>
        /// <param name="enableSnapLastItem"> Whether the RecyclerView should snap to last item or not</param>
        public GravitySnapHelper(GravityFlags gravity, bool enableSnapLastItem) : this(gravity, enableSnapLastItem, null)
        {
		}

        /// <summary>
        /// Constructor for GravitySnapHelper
        /// </summary>
        /// <param name="gravity"> Start, End, Top or Bottom</param>
        /// <param name="enableSnapLastItem"> Whether the RecyclerView should snap to last item or not</param>
        /// <param name="snapListener"> Listener notified of the snapped position</param>
        public GravitySnapHelper(GravityFlags gravity, bool enableSnapLastItem, ISnapListener snapListener)
        {
            // gravity must be exactly Start, End, Top or Bottom; GravityDelegate checks it.
            var monitor = new PacketParser.Entities.PerfMonitor(".ctor", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravitySnapHelper.cs");
            try{
				this.deleg = new GravityDelegate(gravity, enableSnapLastItem, snapListener);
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
        /// Attaches the snap helper to the RecyclerView
        /// </summary>
        /// <param name="recyclerView"> The related RecyclerView</param>
        public override void AttachToRecyclerView(AndroidX.RecyclerView.Widget.RecyclerView recyclerView)
        {
            var monitor = new PacketParser.Entities.PerfMonitor("AttachToRecyclerView", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravitySnapHelper.cs");
            try{
				// deleg runs first because it clears the view's fling listener. The base call
				// throws if a fling listener is already set, and it then installs this helper as
				// the fling listener. With a null view, deleg does nothing.
				deleg.AttachToRecyclerView(recyclerView);
				base.AttachToRecyclerView(recyclerView);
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
        /// Gets the final distance of the endpoint of the current view
        /// </summary>
        /// <param name="layoutManager"> AndroidX RecyclerView layout manager</param>
        /// <param name="targetView"> The view used in creating the RecyclerView</param>
        /// <returns> Distance of the end of each view</returns>
        public override int[] CalculateDistanceToFinalSnap(AndroidX.RecyclerView.Widget.RecyclerView.LayoutManager layoutManager, View targetView)
        {
            var monitor = new PacketParser.Entities.PerfMonitor("CalculateDistanceToFinalSnap", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravitySnapHelper.cs");
            try{
				// Returns {x, y} scroll distances that the base uses to bring the target view to
				// the gravity edge. If an exception is thrown, null is returned.
				return deleg.CalculateDistanceToFinalSnap(layoutManager, targetView);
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
        /// Finds the targetted view to snap the RecyclerView to
        /// </summary>
        /// <param name="layoutManager"> AndroidX RecyclerView layout manager</param>
        /// <returns>The view to get snapped to</returns>
        public override View FindSnapView(AndroidX.RecyclerView.Widget.RecyclerView.LayoutManager layoutManager)
        {
            var monitor = new PacketParser.Entities.PerfMonitor("FindSnapView", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravitySnapHelper.cs");
            try{
				// Null means no snap. The delegate also records whether a view was found, and that
				// record decides whether onSnap is called when scrolling stops.
				return deleg.FindSnapView(layoutManager);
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
        /// Enables snapping of the last item of the RecyclerView
        /// </summary>
        /// <param name="snap"> Whether to enable snapping of the last item or not</param>
        public void EnableLastItemSnap(bool snap)
        {
            var monitor = new PacketParser.Entities.PerfMonitor("EnableLastItemSnap", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\GravitySnapHelper.cs");
            try{
				// Only changes a flag; it takes effect on the next snap search and starts no
				// scroll.
				deleg.EnableLastItemSnap(snap);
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
        /// Interface for snapping a RecyclerView
        /// </summary>
        public interface ISnapListener
        {
            /// <summary>
            /// Callback to action upon a snap of the RecyclerView
            /// </summary>
            /// <param name="position"> The last snap position</param>
            void onSnap(int position);
        }
    }

}
