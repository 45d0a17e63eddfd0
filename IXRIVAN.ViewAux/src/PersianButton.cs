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
	[Android.Runtime.Register("IXRIVAN.ViewAux.PersianButton")]
	public class PersianButton : AppCompatButton
    {

        /// <summary>
        /// Constructor for PersianButton class
        /// </summary>
        /// <param name="context"> application environmental parameters </param>
        public PersianButton(Context context) : base(context)
        {
            // PerfMonitor times this constructor; Dispose in finally ends the measurement even
            // when the font load throws.
            var monitor = new PacketParser.Entities.PerfMonitor(".ctor", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\PersianButton.cs");
            try{
				// IsInEditMode is true in the layout designer, where the view keeps its default
				// typeface.
				if (!IsInEditMode)
				{
					// The shared FontCache.Vazir is used when set. Otherwise vazir.ttf is read
					// from the assets for this view alone and is not stored in FontCache.
					if (FontCache.Vazir != null)
						Typeface = FontCache.Vazir;
					else
						Typeface = Typeface.CreateFromAsset(context.Assets, "vazir.ttf");
				}

			}
			catch (Exception ex)
			{
                // A failed font load is only logged, so the view is still created with the default
                // typeface.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "");
			}
			finally
			{
				monitor.Dispose("");
			}
		}

        /// <summary>
        /// Constructor for PersianButton class
        /// </summary>
        /// <param name="context"> application environmental parameters </param>
        /// <param name="attrs"> IAttributeSet format of attributes of PersianButton </param>
        public PersianButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var monitor = new PacketParser.Entities.PerfMonitor(".ctor", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\PersianButton.cs");
            try{
				// The base constructor has already applied the XML attributes, so this typeface
				// overrides any font set in the layout.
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
        /// Constructor for PersianButton class
        /// </summary>
        /// <param name="context"> application environmental parameters </param>
        /// <param name="attrs"> IAttributeSet format of attributes of PersianButton </param>
        /// <param name="defStyleAttr"> The default style to apply </param>
        public PersianButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            var monitor = new PacketParser.Entities.PerfMonitor(".ctor", "D:\\Projects\\syvomex\\CustomViews\\ViewAux\\PersianButton.cs");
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
