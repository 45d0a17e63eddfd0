/*
 * Radio button that uses the shared Persian-script typeface, taking FontCache.Vazir when it is set
 * and loading vazir.ttf from assets otherwise. It offers only the code and XML-inflation
 * constructors, and font errors are logged rather than thrown.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Util;

namespace IXRIVAN.ViewAux
{
	using Widget = global::AndroidX.AppCompat.Widget;
	using PacketParser.Entities;

	[global::Android.Runtime.Register ("IXRIVAN.ViewAux.PersianRadioButton")]
	public class PersianRadioButton : Widget.AppCompatRadioButton
	{
		public PersianRadioButton(Context context) : base(context)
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
		/// Used by layout inflation. The font is set after base construction, so it replaces any
		/// typeface given through XML attributes.
		/// </summary>
		public PersianRadioButton(Context context, IAttributeSet attrs) : base(context, attrs)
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
