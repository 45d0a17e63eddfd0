/*
 * Holds the on/off permissions for receipt documents (insert, delete, edit, print and report),
 * each initialised to true and captioned in Persian through PersianName. Most actions come as a
 * pair: one flag covers the documents of all users and a Self variant covers only the user's own.
 * Two more flags govern earlier days. The short properties a through k mirror the eleven named
 * flags in declaration order.
 */
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class ReceptionAccess
    {
        [DefaultValue(true)]
        [PersianName("صدور سند دریافت")]
        public bool Reception_Insert { get; set; } = true;


        /// <summary>
        /// Each all-users flag and its Self counterpart are independent booleans: granting
        /// Reception_Delete does not switch on Reception_Delete_Self, nor the reverse, so any rule
        /// that all-users should include one's own documents must be applied by the caller.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("حذف سند دریافت (کلیه کاربران) ")]
        public bool Reception_Delete { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("ویرایش سند دریافت (کلیه کاربران) ")]
        public bool Reception_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش سند دریافت (فقط خودش) ")]
        public bool Reception_Update_Self { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("حذف سند دریافت (فقط خودش) ")]
        public bool Reception_Delete_Self { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("چاپ سند دریافت (کلیه کاربران) ")]
        public bool Reception_Print { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("چاپ سند دریافت (فقط خودش) ")]
        public bool Reception_Print_Self { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("گزارش گیری اسناد دریافت (کلیه کاربران) ")]
        public bool Reception_Report { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری اسناد دریافت (فقط خودش) ")]
        public bool Reception_ReportSelf { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("گزارش گیری از اسناد دریافت روز های قبل")]
        public bool Reception_ReportPreviuseDay { get; set; } = true;


        /// <summary>
        /// Reception_Update_NODate and Reception_ReportPreviuseDay are separate from the update and
        /// report pairs above, so revoking one leaves the other pairs untouched.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("ویرایش سندهای دریافت روزهای قبل")]
        public bool Reception_Update_NODate { get; set; } = true;




        /// <summary>
        /// None of the letters has storage: each reads and writes the named flag in its body, so
        /// setting a letter also changes the captioned property, and when both names are assigned
        /// the later write wins.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get => Reception_Insert; set => Reception_Insert = value; }
        [DefaultValue(true)]
        public bool b { get => Reception_Delete; set => Reception_Delete = value; }
        [DefaultValue(true)]
        public bool c { get => Reception_Update; set => Reception_Update = value; }
        [DefaultValue(true)]
        public bool d { get => Reception_Update_Self; set => Reception_Update_Self = value; }
        [DefaultValue(true)]
        public bool e { get => Reception_Delete_Self; set => Reception_Delete_Self = value; }
        [DefaultValue(true)]
        public bool f { get => Reception_Print; set => Reception_Print = value; }
        [DefaultValue(true)]
        public bool g { get => Reception_Print_Self; set => Reception_Print_Self = value; }
        [DefaultValue(true)]
        public bool h { get => Reception_Report; set => Reception_Report = value; }
        [DefaultValue(true)]
        public bool i { get => Reception_ReportSelf; set => Reception_ReportSelf = value; }
        [DefaultValue(true)]
        public bool j { get => Reception_ReportPreviuseDay; set => Reception_ReportPreviuseDay = value; }
        [DefaultValue(true)]
        public bool k { get => Reception_Update_NODate; set => Reception_Update_NODate = value; }


    }
}
