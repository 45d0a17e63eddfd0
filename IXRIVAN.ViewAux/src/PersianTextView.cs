/*
 * AppCompat text view with the shared Persian-script typeface. Unlike its sibling views, its
 * one-argument constructor fills FontCache.Vazir on first use, so later views of any of these
 * Persian types reuse that instance.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Util;

namespace IXRIVAN.ViewAux
{
	using Widget = global::AndroidX.AppCompat.Widget;
	using PacketParser.Entities;

	[global::Android.Runtime.Register ("IXRIVAN.ViewAux.PersianTextView")]
	public class PersianTextView : Widget.AppCompatTextView
	{
		public PersianTextView(Context context) : base(context)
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
						// The font is loaded from the application context's assets, not this
						// view's context, and then stored in the shared cache.
						FontCache.Vazir= Typeface.CreateFromAsset(context.ApplicationContext.Assets, "vazir.ttf");
						this.Typeface = FontCache.Vazir;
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

		public PersianTextView(Context context, IAttributeSet attrs) : base(context, attrs)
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
						// The XML-inflation path loads the font without storing it in FontCache.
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
