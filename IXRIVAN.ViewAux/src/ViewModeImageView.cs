/*
 * Image view that shows the icon for one of three ViewMode values and keeps that value in Mode.
 * Every constructor starts in GridLarge with its icon. ChangeMode then switches both Mode and the
 * icon, logging failures rather than throwing them.
 */
using System;

using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Graphics;
using EntityCache.Business;
using CustomViews;
        
namespace IXRIVAN.ViewAux
{
	using PacketParser.Entities;

	[global::Android.Runtime.Register ("IXRIVAN.ViewAux.ViewModeImageView")]
	public class ViewModeImageView : ImageView
	{
		/// <summary>
		/// The private setter means Mode changes only through the constructors and ChangeMode.
		/// </summary>
		public ViewMode Mode { get; private set; }

		public ViewModeImageView(Context context) : base(context)
		{
			PerfMonitor perfMon = new PerfMonitor();
			try
			{
				this.Mode = ViewMode.GridLarge;
				SetImageResource(Resource.Drawable.ic_grid_large_white_48dp);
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

		public ViewModeImageView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			PerfMonitor perfMon = new PerfMonitor();
			try
			{
				this.Mode = ViewMode.GridLarge;
				SetImageResource(Resource.Drawable.ic_grid_large_white_48dp);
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

		public ViewModeImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			PerfMonitor perfMon = new PerfMonitor();
			try
			{
				this.Mode = ViewMode.GridLarge;
				SetImageResource(Resource.Drawable.ic_grid_large_white_48dp);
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

		/// <summary>
		/// defStyleRes is a style resource used when the theme attribute supplies none.
		/// </summary>
		public ViewModeImageView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			PerfMonitor perfMon = new PerfMonitor();
			try
			{
				this.Mode = ViewMode.GridLarge;
				SetImageResource(Resource.Drawable.ic_grid_large_white_48dp);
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

		/// <summary>
		/// Even when wrapping an existing Java instance, the view is reset to GridLarge and its
		/// icon.
		/// </summary>
		protected ViewModeImageView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			PerfMonitor perfMon = new PerfMonitor();
			try
			{
				this.Mode = ViewMode.GridLarge;
				SetImageResource(Resource.Drawable.ic_grid_large_white_48dp);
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

		/// <summary>
		/// Mode is set at once, but the icon changes only when the posted action runs, so for a
		/// short time Mode can be newer than the icon on screen.
		/// </summary>
		public void ChangeMode(ViewMode mode)
		{
			PerfMonitor perfMon = new PerfMonitor();
			try
			{
				switch (mode)
				{
					case ViewMode.GridSmall:
						// Post queues the image change on the view's UI thread, so ChangeMode can
						// be called from other threads.
						Post(() => SetImageResource(Resource.Drawable.ic_grid_small_white_48dp));
						Mode = ViewMode.GridSmall;
						break;
					case ViewMode.GridLarge:
						Post(() => SetImageResource(Resource.Drawable.ic_grid_large_white_48dp));
						Mode = ViewMode.GridLarge;
						break;
					case ViewMode.List:
						Post(() => SetImageResource(Resource.Drawable.ic_list_white_48dp));
						Mode = ViewMode.List;
						break;
					// Any other ViewMode value leaves Mode and the icon unchanged.
					default:
						break;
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
