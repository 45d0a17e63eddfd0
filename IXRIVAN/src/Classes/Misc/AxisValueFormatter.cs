/*
 * Turns a chart axis value into a label by using it as an index into a list of strings. A null or
 * empty list gives an empty label, and so does a value outside the list.
 */
using Android.Runtime;
using MikePhil.Charting.Formatter;
using System;
using System.Collections.Generic;

namespace IXRIVAN.Classes.Misc
{
    public class AxisValueFormatter : ValueFormatter
    {
        List<string> Values {get;set;} = new List<string>();
        public AxisValueFormatter(IntPtr handle, JniHandleOwnership jniHandleOwnership) : base(handle, jniHandleOwnership)
        {
        }
        public AxisValueFormatter(List<string> values)
        {
            Values = values;
        }
        public override string GetFormattedValue(float value)
        {
            if (value < 0 || Values == null || Values.Count == 0)
            {
                return "";
            }
            else if (value >= Values.Count)
            { 
                return "";
            }
            else
            {
                // The cast truncates toward zero, so 2.7 reads Values[2]. Values between -1 and 0
                // never reach this line because negatives return early.
                return Values[(int)value]; ;
            }
        }
    }
}
