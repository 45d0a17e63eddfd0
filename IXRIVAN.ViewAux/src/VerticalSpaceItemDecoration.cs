/*
 * Item decoration that adds verticalSpaceHeight below every RecyclerView item except the last, so
 * spacing appears only between rows.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace IXRIVAN.ViewAux
{
	using PacketParser.Entities;
	using Widget = global::AndroidX.RecyclerView.Widget;
	
    public class VerticalSpaceItemDecoration : Widget.RecyclerView.ItemDecoration
    {
        /// <summary>
        /// Applied as the bottom offset, in pixels.
        /// </summary>
        private readonly int verticalSpaceHeight;

        public VerticalSpaceItemDecoration(int verticalSpaceHeight)
        {
			PerfMonitor perfMon = new PerfMonitor();
			try
			{
				this.verticalSpaceHeight = verticalSpaceHeight;
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				perfMon.Dispose("");
			}
		}

		public override void GetItemOffsets(Rect outRect, View view, Widget.RecyclerView parent, Widget.RecyclerView.State state)
        {
			PerfMonitor perfMon = new PerfMonitor();
			try
			{
				// With 5 items, positions 0 to 3 get the bottom gap and position 4 gets none. An
				// exception leaves outRect as it was passed in.
				if (parent.GetChildAdapterPosition(view) != parent.GetAdapter().ItemCount - 1)
				{
					outRect.Bottom = verticalSpaceHeight;
				}
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				perfMon.Dispose("");
			}
		}
	}
}
