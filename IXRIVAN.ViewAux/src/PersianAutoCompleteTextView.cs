using System;

using Android.Content;
using Android.Graphics;
using AndroidX.AppCompat.Widget;
using Android.Util;

namespace IXRIVAN.ViewAux
{
    /// <summary>
    /// This class uses the Typeface of the Font used in the application as an external .ttf file
    /// </summary>
    [Android.Runtime.Register("IXRIVAN.ViewAux.PersianAutoCompleteTextView")]
	public class PersianAutoCompleteTextView : AppCompatAutoCompleteTextView
	{

        /// <summary>
        /// Constructor for PersianAutoCompleteTextView class
        /// </summary>
        /// <param name="context"> application environmental parameters </param>
        public PersianAutoCompleteTextView(Context context) : base(context)
        {
            // PerfMonitor times this constructor; the finally block ends the measurement on both
            // success and failure.
            var monitor = new PacketParser.Entities.PerfMonitor(".ctor", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\PersianAutoCompleteTextView.cs");
            try{
				// In the layout designer IsInEditMode is true and no asset font is loaded.
				if (!IsInEditMode)
				{
					// Reuses FontCache.Vazir when it has been assigned. Otherwise each instance
					// reads vazir.ttf from the assets again, and the result is not cached.
					if (FontCache.Vazir != null)
						Typeface = FontCache.Vazir;
					else
						Typeface = Typeface.CreateFromAsset(context.Assets, "vazir.ttf");
				}

			}
			catch (Exception ex)
			{
                // Errors are logged and swallowed, so a missing font never stops the view from
                // being built.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
			}
			finally
			{
				monitor.Dispose("");
			}
		}

        /// <summary>
        /// Constructor for PersianAutoCompleteTextView class
        /// </summary>
        /// <param name="context"> application environmental parameters </param>
        /// <param name="attrs"> IAttributeSet format of attributes of PersianAutoCompleteTextView </param>
        public PersianAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var monitor = new PacketParser.Entities.PerfMonitor(".ctor", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\PersianAutoCompleteTextView.cs");
            try{
				if (!IsInEditMode)
				{
					if (FontCache.Vazir != null)
						Typeface = FontCache.Vazir;
					else
						Typeface = Typeface.CreateFromAsset(context.Assets, "vazir.ttf");
				}

			}
			catch (Exception ex)
			{
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
			}
			finally
			{
				monitor.Dispose("");
			}
		}

        /// <summary>
        /// Constructor for PersianAutoCompleteTextView class
        /// </summary>
        /// <param name="context"> application environmental parameters </param>
        /// <param name="attrs"> IAttributeSet format of attributes of PersianAutoCompleteTextView </param>
        /// <param name="defStyleAttr"> The default style to apply </param>
        public PersianAutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            var monitor = new PacketParser.Entities.PerfMonitor(".ctor", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\PersianAutoCompleteTextView.cs");
            try{
				// The defStyleAttr style and the XML attributes are applied by the base first, so
				// this typeface always wins over any font they set.
				if (!IsInEditMode)
				{
					if (FontCache.Vazir != null)
						Typeface = FontCache.Vazir;
					else
						Typeface = Typeface.CreateFromAsset(context.Assets, "vazir.ttf");
				}

			}
			catch (Exception ex)
			{
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
			}
			finally
			{
				monitor.Dispose("");
			}
		}

	}

}
