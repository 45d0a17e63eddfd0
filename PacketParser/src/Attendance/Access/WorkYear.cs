/*
 * Holds four work-year permission flags, each starting true with a DefaultValue attribute that
 * repeats its initializer, and a CanInsert check that caps how many work-year records a level may
 * add, read from the shared AccessLevelClass.Instance.
 */
using PacketParser.Entities;
using PerformanceEntites.Entities.Attendance;
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Attendance.Access
{
    public class WorkYear
    {
        [AttHelpURL("New_Item4.htm")]
        [DefaultValue(true)]
        [PersianName("تعداد سال های کاری و شرکت ها")]
        public bool WorkYearMain { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ایجاد سال کاری")]
        public bool WorkYearInsert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف سال کاری")]
        public bool WorkYearDelete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش سال کاری")]
        public bool WorkYearUpdate { get; set; } = true;

        /// <summary>
        /// Same caps as Users.CanInsert, but reads the shared AccessLevelClass.Instance instead of
        /// a parameter and catches nothing, so any exception reaches the caller.
        /// </summary>
        public bool CanInsert(int count)
        {
            bool result = true;
            // The first true condition sets the refusal; for example a manager with count 5 passes
            // and count 6 fails, while a level matched by no branch is never capped.
            if (AccessLevelClass.Instance.LevelHozor <= Level_Hozor.پشتیبانی_شبکه && count > 1)
                result = false;
         else  if (AccessLevelClass.Instance.LevelHozor == Level_Hozor.ادمین && count > 2)
                result = false;
         else  if (AccessLevelClass.Instance.LevelHozor == Level_Hozor.مدیر && count > 5)
                result = false;
            return result;
        }
    }
}
