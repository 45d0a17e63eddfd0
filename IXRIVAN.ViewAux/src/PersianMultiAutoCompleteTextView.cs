/*
 * Gives an AppCompat multi-auto-complete text field the same font setup as the other Persian
 * views. Each of the three constructors uses FontCache.Vazir when present, or a freshly loaded
 * vazir.ttf otherwise, and skips the font in designer edit mode. Any exception is logged and
 * swallowed, so a missing asset does not break inflation.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Util;

namespace IXRIVAN.ViewAux
{
	using Widget = global::AndroidX.AppCompat.Widget;
	using PacketParser.Entities;

	[global::Android.Runtime.Register ("IXRIVAN.ViewAux.PersianMultiAutoCompleteTextView")]
	public class PersianMultiAutoCompleteTextView : Widget.AppCompatMultiAutoCompleteTextView
	{
		public PersianMultiAutoCompleteTextView(Context context) : base(context)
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
						// This typeface is kept only by this view, so while FontCache.Vazir stays
						// null every new instance reads the asset again.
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

		public PersianMultiAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs)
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

		/// <summary>
		/// defStyleAttr names a theme attribute that supplies default styling, and it is passed
		/// straight to the base class.
		/// </summary>
		public PersianMultiAutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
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
