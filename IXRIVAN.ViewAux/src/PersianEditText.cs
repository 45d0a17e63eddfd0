/*
 * Gives a plain platform EditText the shared Persian-script typeface. Each constructor uses
 * FontCache.Vazir when it is set and otherwise reads vazir.ttf from assets without caching it.
 * Failures while setting the font go to WebErrorLog and leave the default typeface in place.
 * PerfMonitor is disposed in finally on both paths.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace IXRIVAN.ViewAux
{

	using PacketParser.Entities;
	/// <summary>
	/// Registered under this Java name so it can be named in layout XML.
	/// </summary>
	[global::Android.Runtime.Register ("IXRIVAN.ViewAux.PersianEditText")]
	public class PersianEditText : EditText
	{
		public PersianEditText(Context context) : base(context)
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
		/// Used when the view is inflated from XML, with the attributes taken from the layout.
		/// </summary>
		public PersianEditText(Context context, IAttributeSet attrs) : base(context, attrs)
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

		public PersianEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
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
		/// Runtime constructor used when managed code wraps an existing Java instance. It has no
		/// context parameter, so the font is read through the view's own Context property.
		/// </summary>
		protected PersianEditText(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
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
						this.Typeface = Typeface.CreateFromAsset(Context.Assets, "vazir.ttf");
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
