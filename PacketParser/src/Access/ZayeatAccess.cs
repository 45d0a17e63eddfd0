/*
 * Holds one set of boolean permission flags, each exposed twice: under a descriptive name with a
 * PersianName label, and under a one-letter alias (a through k) whose getter and setter forward to
 * it. Both names share one auto-property value, so a write through either name is seen through the
 * other. A new instance grants every flag, because each named property is initialized to true.
 */
using PacketParser.Assistance;
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    /// <summary>
    /// Eleven flag pairs in all; the aliases add no storage or logic of their own.
    /// </summary>
    public class ZayeatAccess
    {
       



        /// <summary>
        /// The alias has no initializer; its starting value is whatever Zayeat_Insert holds, and
        /// DefaultValue here is only metadata.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get { return Zayeat_Insert; } set { Zayeat_Insert = value; } }

        /// <summary>
        /// The = true initializer sets the starting value; the DefaultValue attribute does not set
        /// it and only describes it to code that reads component metadata.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("صدور فاکتور ضایعات")]
        public bool Zayeat_Insert { get; set; } = true;




        [DefaultValue(true)]
        public bool b { get { return Zayeat_Delete; } set { Zayeat_Delete = value; } }

        [DefaultValue(true)]
        [PersianName("حذف فاکتور ضایعات (کلیه کاربران) ")]
        public bool Zayeat_Delete { get; set; } = true;

        [DefaultValue(true)]
        public bool c { get { return Zayeat_Update; } set { Zayeat_Update = value; } }
        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور ضایعات (کلیه کاربران) ")]
        public bool Zayeat_Update { get; set; } = true;


        [DefaultValue(true)]
        public bool d { get { return Zayeat_Update_Self; } set { Zayeat_Update_Self = value; } }

        /// <summary>
        /// Each _Self flag is separate from its all-users counterpart, and nothing here ties them
        /// together, so each must be set on its own.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور ضایعات (فقط خودش) ")]
        public bool Zayeat_Update_Self { get; set; } = true;


        [DefaultValue(true)]
        public bool e { get { return Zayeat_Delete_Self; } set { Zayeat_Delete_Self = value; } }
        [DefaultValue(true)]
        [PersianName("حذف فاکتور ضایعات (فقط خودش) ")]
        public bool Zayeat_Delete_Self { get; set; } = true;


        [DefaultValue(true)]
        public bool f { get { return Zayeat_Print; } set { Zayeat_Print = value; } }
        [DefaultValue(true)]
        [PersianName("چاپ فاکتور ضایعات (کلیه کاربران) ")]
        public bool Zayeat_Print { get; set; } = true;


        [DefaultValue(true)]
        public bool g { get { return Zayeat_Print_Self; } set { Zayeat_Print_Self = value; } }

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور ضایعات (فقط خودش) ")]
        public bool Zayeat_Print_Self { get; set; } = true;


        [DefaultValue(true)]
        public bool h { get { return Zayeat_Report; } set { Zayeat_Report = value; } }
        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتور های ضایعات  (کلیه کاربران) ")]
        public bool Zayeat_Report { get; set; } = true;

        [DefaultValue(true)]
        public bool i { get { return Zayeat_ReportSelf; } set { Zayeat_ReportSelf = value; } }
        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتور های ضایعات  (فقط خودش) ")]
        public bool Zayeat_ReportSelf { get; set; } = true;

        [DefaultValue(true)]
        public bool j { get { return Zayeat_ReportPreviuseDay; } set { Zayeat_ReportPreviuseDay = value; } }
        [DefaultValue(true)]
        [PersianName("گزارش گیری از فاکتور های ضایعات روز های قبل")]
        public bool Zayeat_ReportPreviuseDay { get; set; } = true;


        [DefaultValue(true)]
        public bool k { get { return Zayeat_EditPrice; } set { Zayeat_EditPrice = value; } }

        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام فروش ")]
        public bool Zayeat_EditPrice { get; set; } = true;
    }
}
