/*
 * Applies one shared Persian-script typeface to an AppCompat checked text view in each of its
 * constructors. It prefers the instance held in FontCache.Vazir and otherwise loads vazir.ttf from
 * the context's assets. The loaded typeface is set on this view only and is not written back to
 * FontCache. Font errors go to WebErrorLog and are not rethrown, so construction still completes
 * with the default typeface.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Util;

namespace IXRIVAN.ViewAux
{
	using Widget = global::AndroidX.AppCompat.Widget;
	using PacketParser.Entities;

	/// <summary>
	/// The Register attribute fixes the Java class name, so layout XML can refer to the view as
	/// IXRIVAN.ViewAux.PersianCheckedTextView.
	/// </summary>
	[global::Android.Runtime.Register ("IXRIVAN.ViewAux.PersianCheckedTextView")]
	public class PersianCheckedTextView : Widget.AppCompatCheckedTextView
	{
		public PersianCheckedTextView(Context context) : base(context)
		{
			PerfMonitor perfMon = new PerfMonitor();
			try
			{
				// IsInEditMode is true in the layout designer, so asset fonts are not loaded
				// there.
				if (!this.IsInEditMode)
				{
					if (FontCache.Vazir != null)
					{
						this.Typeface = FontCache.Vazir;
					}
					else
					{
						this.Typeface = Typeface.CreateFromAsset(context.Assets, "vazir.ttf");
					}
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

		public PersianCheckedTextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			PerfMonitor perfMon = new PerfMonitor();
			try
			{
				if (!this.IsInEditMode)
				{
					if (FontCache.Vazir != null)
					{
						this.Typeface = FontCache.Vazir;
					}
					else
					{
						this.Typeface = Typeface.CreateFromAsset(context.Assets, "vazir.ttf");
					}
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

		public PersianCheckedTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			PerfMonitor perfMon = new PerfMonitor();
			try
			{
				if (!this.IsInEditMode)
				{
					if (FontCache.Vazir != null)
					{
						this.Typeface = FontCache.Vazir;
					}
					else
					{
						this.Typeface = Typeface.CreateFromAsset(context.Assets, "vazir.ttf");
					}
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
