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
	[Android.Runtime.Register("IXRIVAN.ViewAux.PersianCheckBox")]
	public class PersianCheckBox : AppCompatCheckBox
    {

        /// <summary>
        /// Constructor for PersianCheckBox class
        /// </summary>
        /// <param name="context"> application environmental parameters </param>
        public PersianCheckBox(Context context) : base(context)
        {
            // PerfMonitor times this constructor; Dispose in finally runs even if the font load
            // throws.
            var monitor = new PacketParser.Entities.PerfMonitor(".ctor", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\PersianCheckBox.cs");
            try{
				// Skipped in the layout designer, where IsInEditMode is true.
				if (!IsInEditMode)
				{
					// FontCache.Vazir is preferred when set. Otherwise vazir.ttf is loaded from
					// the assets for this check box only, without filling the cache.
					if (FontCache.Vazir != null)
						Typeface = FontCache.Vazir;
					else
						Typeface = Typeface.CreateFromAsset(context.Assets, "vazir.ttf");
				}

			}
			catch (Exception ex)
			{
                // The exception is logged and not rethrown; the check box keeps its default
                // typeface.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
			}
			finally
			{
				monitor.Dispose("");
			}
		}

        /// <summary>
        /// Constructor for PersianCheckBox class
        /// </summary>
        /// <param name="context"> application environmental parameters </param>
        /// <param name="attrs"> IAttributeSet format of attributes of PersianCheckBox </param>
        public PersianCheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var monitor = new PacketParser.Entities.PerfMonitor(".ctor", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\PersianCheckBox.cs");
            try{
				// The base has already applied the XML attributes, so any font given in the layout
				// is replaced here.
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
        /// Constructor for PersianCheckBox class
        /// </summary>
        /// <param name="context"> application environmental parameters </param>
        /// <param name="attrs"> IAttributeSet format of attributes of PersianCheckBox </param>
        /// <param name="defStyle"> The default style to apply </param>
        public PersianCheckBox(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            var monitor = new PacketParser.Entities.PerfMonitor(".ctor", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\PersianCheckBox.cs");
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

	}

}
