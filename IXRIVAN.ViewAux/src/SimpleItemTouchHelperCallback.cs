/*
 * Swipe-to-delete for a RecyclerView through ItemTouchHelper. A per-position flag list decides
 * which rows may be swiped left. A swipe awaits the item's RemoveAsync, then drops the item from
 * the adapter's list through ISwipeable and drops the matching flag, keeping both lists aligned by
 * index. OnChildDraw paints a red area behind the swiped row.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using EntityCache.Business;
using PacketParser.Entities;
using Widget = AndroidX.RecyclerView.Widget;

namespace IXRIVAN.ViewAux
{
	public class SimpleItemTouchHelperCallback : Widget.ItemTouchHelper.Callback
    {
        /// <summary>
        /// Must also implement ISwipeable&lt;IDataItem&gt;, because OnSwiped casts to it and a
        /// failed cast is only logged.
        /// </summary>
        readonly Widget.RecyclerView.Adapter _adapter;
        /// <summary>
        /// Se on true jos kohta voidaan siirtää ja poistaa
        /// </summary>
        List<bool> _enabled;
        /// <summary>
        /// The enabled list is kept by reference, so removals in OnSwiped also shrink the caller's
        /// list.
        /// </summary>
        public SimpleItemTouchHelperCallback(Widget.RecyclerView.Adapter adapter, List<bool> enabled)
        {
			PerfMonitor perfMon = new PerfMonitor();
			try
			{
				_adapter = adapter;
				_enabled = enabled;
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

		public override int GetMovementFlags(Widget.RecyclerView p0, Widget.RecyclerView.ViewHolder p1)
        {
			PerfMonitor perfMon = new PerfMonitor();
			try
			{
				// Returning 0 turns off drag and swipe for the row. These checks cover positions
				// outside the flag list, including -1 while the adapter is updating.
				if (p1 == null || _enabled == null || p1.AdapterPosition >= _enabled.Count || p1.AdapterPosition < 0)
				{
					return 0;
				}
				if (!_enabled[p1.AdapterPosition])
				{
					return 0;
				}
				int moveFlags = Widget.ItemTouchHelper.Left;
				// Drag directions are 0, so enabled rows get only a leftward swipe.
				return Widget.ItemTouchHelper.Callback.MakeMovementFlags(0, moveFlags);
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				return 0;
			}
			finally
			{
				perfMon.Dispose("");
			}
		}

		public override bool OnMove(Widget.RecyclerView p0, Widget.RecyclerView.ViewHolder p1, Widget.RecyclerView.ViewHolder p2)
        {
			PerfMonitor perfMon = new PerfMonitor();
			try
			{
				// Only the adapter is told of the move; neither its item list nor _enabled is
				// reordered here.
				_adapter.NotifyItemMoved(p1.AdapterPosition, p2.AdapterPosition);
				return true;
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				return false;
			}
			finally
			{
				perfMon.Dispose("");
			}
		}

		/// <summary>
		/// Because this is async void, ItemTouchHelper does not wait for the removal. The line
		/// variable records the last step reached and is logged with any exception; for example,
		/// Line:202 means the failure was inside RemoveAsync.
		/// </summary>
		public override async void OnSwiped(Widget.RecyclerView.ViewHolder viewHolder, int swipeDir)
        {
			PerfMonitor perfMon = new PerfMonitor();
			int line = 0;
			try
			{
				line = 1;
				if (viewHolder == null)
				{
					return;
				}
				if (swipeDir == Widget.ItemTouchHelper.Left && _enabled[viewHolder.AdapterPosition])
				{
					int pos = viewHolder?.AdapterPosition ?? -1;
					if (pos == -1)
					{
						return;
					}
					if (_adapter == null)
					{
						return;
					}
					line = 2;
					List<IDataItem> temp = ((ISwipeable<IDataItem>)_adapter).GetItems();
					if (temp == null)
					{
						return;
					}
					IDataItem curDataItem = temp[pos];
					line = 201;
					if (curDataItem == null)
					{
						return;
					}
					line = 202;
					await curDataItem?.RemoveAsync(3, "tran");
					line = 3;
					// Another swipe may have shortened the list during the await, so the position
					// is looked up again.
					temp = ((ISwipeable<IDataItem>)_adapter).GetItems();
					if (temp == null)
					{
						return;
					}
					// Example: the item at position 4 is swiped, and another swipe removes item 1
					// during the await. IndexOf then returns 3, and index 3 is removed from both
					// lists.
					pos = temp.IndexOf(curDataItem);
					if (pos < 0 || pos >= _enabled.Count)
					{
						return;
					}
					line = 4;
					line = 5;
					temp.RemoveAt(pos);
					line = 6;
					((ISwipeable<IDataItem>)_adapter).SetItems(temp);
					line = 7;
					// Removing the same index from _enabled keeps the flags aligned with the
					// items.
					_enabled.RemoveAt(pos);
					line = 8;
					line = 9;
				}
				line = 10;
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex, string.Format("Line:{0}", line));
			}
			finally
			{
				perfMon.Dispose("");
			}
		}

		public override void OnChildDraw(Canvas c, Widget.RecyclerView recyclerView, Widget.RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
        {
			PerfMonitor perfMon = new PerfMonitor();
			try
			{
				if (actionState == Widget.ItemTouchHelper.ActionStateSwipe)
				{
					var itemView = viewHolder.ItemView;

					Paint p = new Paint(){ Color = Color.IndianRed };
					// For a leftward swipe dX is negative. With Right at 1080 and dX at -200, the
					// red area spans 880 to 1080.
					if (dX > 0)
					{
						c.DrawRect(itemView.Left, itemView.Top, dX, itemView.Bottom, p);
					}
					else
					{
						c.DrawRect(itemView.Right + dX, itemView.Top, itemView.Right, itemView.Bottom, p);
					}
				}
				// The base call applies the row's swipe offset.
				base.OnChildDraw(c, recyclerView, viewHolder, dX, dY, actionState, isCurrentlyActive);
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
