/*
 * Holds one calendar day with its type, date and Monasebat strings; IsHoliday is true on every
 * Friday whatever the stored flag says.
 */
using System;
using System.Collections.Generic;
using IXRIVAN.Enum;

namespace IXRIVAN.Interfaces
{
    class CalendarItem
    {
        public CalendarItemType Type { get; set; }
        public DateTime Date { get; set; }
        public bool IsHoliday
        {
            get => Date.DayOfWeek == DayOfWeek.Friday || isHoliday;
            set => isHoliday = value;
        }
        private bool isHoliday;
        public List<string> Monasebat;
    }
}
