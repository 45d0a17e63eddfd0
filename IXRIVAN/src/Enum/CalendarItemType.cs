/*
 * Day, week or month granularity numbered 1 to 3; zero is undefined.
 */
using System;

namespace IXRIVAN.Enum
{
    enum CalendarItemType
    {
        Day = 1,
        Week = 2,
        Month = 3
    }
}
