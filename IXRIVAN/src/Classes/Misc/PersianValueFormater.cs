/*
 * Shortens chart values for display. Values below 1000 are truncated and shown with digit
 * grouping. Values from 1000 up to a million are divided by 1000, and those up to a billion are
 * divided by a million; both are shown in the culture's N format with a fixed suffix for that
 * scale. For example, 2500 becomes 2.5 in N format followed by the thousands suffix.
 */
using Android.Runtime;
using MikePhil.Charting.Formatter;
using System;

namespace IXRIVAN.Classes.Misc
{
    public class PersianValueFormater : ValueFormatter
    {
        public PersianValueFormater() { }
        public PersianValueFormater(IntPtr handle, JniHandleOwnership jniHandleOwnership) : base(handle, jniHandleOwnership)
        {
        }

        public override string GetFormattedValue(float value)
        {
            if (value < 1000)
            {
                // Negative values also land here, since they are below 1000. For example, -1500.7
                // is truncated toward zero to -1500 before grouping.
                return ((int)value).ToString("N0");
            }
            else if (value >= 1000 && value < 1000000)
            {
                return (value / 1000).ToString("N") + "هزار";
            }
            else if (value >= 1000000 && value < 1000000000)
            {
                return (value / 1000000).ToString("N") + "میلیون";
            }
            else
            {
                // Reached by values of a billion or more, and by NaN, which fails every comparison
                // above.
                return value.ToString("N0");
            }
        }
    }
}
