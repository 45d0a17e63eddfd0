/*
 * Holds three app-wide settable Typeface slots; nothing here loads or assigns them.
 */
using Android.Graphics;

namespace IXRIVAN.ViewAux
{
	public static class FontCache
	{
		/// <summary>
		/// While null, each Persian view constructor loads vazir.ttf from assets instead.
		/// </summary>
		public static Typeface Vazir
		{
			get;
			set;
		}

		public static Typeface VazirBold
		{
			get;
			set;
		}

		public static Typeface Khandevane
		{
			get;
			set;
		}
	}
}
