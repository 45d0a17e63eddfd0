using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using IXRIVAN.Enum;
using IXRIVAN.Interfaces;
using PacketParser.Entities;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace IXRIVAN.Fragments
{
    /// <summary>
    /// The current Persian month as a week-by-week grid (weeks start on Saturday); today is
    /// highlighted and holidays (Fridays) are shown in red.
    /// </summary>
    public class CalendarFragment : Fragment
    {
        static readonly string[] MonthNames = { "فروردین", "اردیبهشت", "خرداد", "تیر", "مرداد", "شهریور", "مهر", "آبان", "آذر", "دی", "بهمن", "اسفند" };
        static readonly string[] WeekDays = { "ش", "ی", "د", "س", "چ", "پ", "ج" };

        public static CalendarFragment NewInstance()
        {
            return new CalendarFragment();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    var persian = new PersianCalendar();
                    var today = DateTime.Today;
                    int year = persian.GetYear(today), month = persian.GetMonth(today);

                    var root = new LinearLayout(Activity) { Orientation = Orientation.Vertical };
                    root.AddView(new TextView(Activity) { Text = $"{MonthNames[month - 1]} {year}", Gravity = GravityFlags.Center });

                    var header = new LinearLayout(Activity) { Orientation = Orientation.Horizontal };
                    foreach (var day in WeekDays)
                        header.AddView(new TextView(Activity) { Text = day, Gravity = GravityFlags.Center });
                    root.AddView(header);

                    LinearLayout week = null;
                    foreach (var item in MonthDays(persian, year, month))
                    {
                        // Saturday (column 0) starts a new row; the first row is padded with blanks.
                        int column = ((int)item.Date.DayOfWeek + 1) % 7;
                        if (week == null || column == 0)
                        {
                            bool first = week == null;
                            week = new LinearLayout(Activity) { Orientation = Orientation.Horizontal };
                            root.AddView(week);
                            for (int i = 0; first && i < column; i++)
                                week.AddView(new TextView(Activity) { Text = "" });
                        }
                        var cell = new TextView(Activity) { Text = persian.GetDayOfMonth(item.Date).ToString(), Gravity = GravityFlags.Center };
                        if (item.IsHoliday)
                            cell.SetTextColor(Color.DarkRed);
                        if (item.Date == today)
                            cell.SetBackgroundColor(Color.LightGray);
                        week.AddView(cell);
                    }
                    return root;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        private static List<CalendarItem> MonthDays(PersianCalendar persian, int year, int month)
        {
            var days = new List<CalendarItem>();
            for (int d = 1; d <= persian.GetDaysInMonth(year, month); d++)
                days.Add(new CalendarItem { Type = CalendarItemType.Day, Date = persian.ToDateTime(year, month, d, 0, 0, 0, 0) });
            return days;
        }
    }
}
