/*
 * Holds boolean permission flags for vacation-type and official-holiday actions, each starting as
 * true, and a level check for holiday editing. That check reads only the access level it is given
 * and consults none of the flags, including VacationHolidays.
 */
using PerformanceEntites.Entities.Attendance;
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Attendance.Access
{
    public class Vacation
    {
        /// <summary>
        /// The DefaultValue attribute only records metadata, and the true start value comes from
        /// the property initializer.
        /// </summary>
        [AttHelpURL("New_Item58.htm")]
        [DefaultValue(true)]
        [PersianName("انواع مرخصی")]
        public bool VacationMain { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ایجاد انواع مرخصی")]
        public bool VacationInsert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف انواع مرخصی")]
        public bool VacationDelete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش انواع مرخصی")]
        public bool VacationUpdate { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("نمایش انواع مرخصی")]
        public bool VacationDisplay { get; set; } = true;

        [AttHelpURL("New_Item60.htm")]
        [DefaultValue(true)]
        [PersianName("گزارش انواع مرخصی")]
        public bool VacationReport { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ انواع مرخصی")]
        public bool VacationPrint { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مدیریت حقوق برای روزهای مرخصی")]
        public bool VacationManagement { get; set; } = true;
        
        [AttHelpURL("New_Item37.htm")]
        [DefaultValue(true)]
        [PersianName("تعریف انواع مرخصی")]
        public bool VacationDefine { get; set; } = true;

        [AttHelpURL("New_Item7.htm")]
        [DefaultValue(true)]
        [PersianName("اضافه، حذف، ویرایش  تعطیلات رسمی")]
        public bool VacationHolidays { get; set; } = true;

        /// <summary>
        /// Compares enum values by their underlying order, so پشتیبانی_شبکه and every level with a
        /// higher value pass, and lower ones fail. There is no try block here, so a null
        /// pAccessLevel throws a NullReferenceException to the caller instead of returning false.
        /// </summary>
        public bool CanVacationHolidays(AccessLevelClass pAccessLevel)
        {
            return pAccessLevel.LevelHozor >= PacketParser.Entities.Level_Hozor.پشتیبانی_شبکه;
        }
    }
}
