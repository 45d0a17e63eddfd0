/*
 * Holds boolean permission flags for user-related actions, each starting as true, and a check that
 * limits how many items an access level may insert. CanInsert reads only the AccessLevelClass and
 * count it is given, never these flags.
 */
using PacketParser.Entities;
using PerformanceEntites.Entities.Attendance;
using static PacketParser.PersianNameAttribute;
using System;
using System.ComponentModel;

namespace PacketParser.Attendance.Access
{
    public class Users
    {
        [AttHelpURL("New_Item.htm")]
        [DefaultValue(true)]
        [PersianName("کاربران")]
        public bool UsersMain { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ایجاد کاربران")]
        public bool UsersInsert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف کاربران")]
        public bool UsersDelete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش کاربران")]
        public bool UsersUpdate { get; set; } = true;

        [AttHelpURL("New_Item67.htm")]
        [DefaultValue(true)]
        [PersianName("گزارش عملکرد کاربران")]
        public bool UsersReportLogs { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش سطح دسترسی کاربران")]
        public bool UsersAccessLevel { get; set; } = true;

        /// <summary>
        /// The branches are tested in order, so the first match decides, and a level that matches
        /// none of them may insert any count. For example, a level equal to ادمین that is not
        /// caught by the first branch gets false for count 3 and true for count 2.
        /// </summary>
        public bool CanInsert(AccessLevelClass pAccessLevel, int count)
        {
            try
            {
                bool result = true;
                if (pAccessLevel.LevelHozor <= Level_Hozor.پشتیبانی_شبکه && count > 1)
                    result = false;
                else if (pAccessLevel.LevelHozor == Level_Hozor.ادمین && count > 2)
                    result = false;
                else if (pAccessLevel.LevelHozor == Level_Hozor.مدیر && count > 5)
                    result = false;

                return result;
            }
            catch (Exception t)
            {
                WebErrorLog.ErrorLogInstance.StartLog(t);
                return false;
            }
        }
    }
}
