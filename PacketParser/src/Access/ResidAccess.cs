/*
 * Holds the on/off permissions for personal receipts (issuing, deleting, editing, printing,
 * reporting and marking delivery to the person), each captioned in Persian through PersianName and
 * initialised to true. Apart from insert, each action has an all-users flag and a Self flag. The
 * two stand independently, and nothing here derives one from the other. The letters a through k
 * forward to the eleven named flags in declaration order and hold no value of their own.
 */
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class ResidAccess
    {
        [DefaultValue(true)]
        [PersianName("صدور رسید شخص")]
        public bool Resid_Insert { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("حذف رسید شخص (کلیه کاربران) ")]
        public bool Resid_Delete { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("ویرایش رسید شخص (کلیه کاربران) ")]
        public bool Resid_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش رسید شخص (فقط خودش) ")]
        public bool Resid_Update_Self { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("حذف رسید شخص (فقط خودش) ")]
        public bool Resid_Delete_Self { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("چاپ رسید شخص (کلیه کاربران) ")]
        public bool Resid_Print { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("چاپ رسید شخص (فقط خودش) ")]
        public bool Resid_Print_Self { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("گزارش گیری از رسید ها (کلیه کاربران) ")]
        public bool Resid_Report { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری از رسید ها (فقط خودش) ")]
        public bool Resid_ReportSelf { get; set; } = true;


        /// <summary>
        /// The delivery action follows the same pattern: Resid_Tahvil covers all users' receipts
        /// and Resid_Tahvil_Self only the user's own, each set on its own.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("اعلام تحویل به شخص (کلیه کاربران) ")]
        public bool Resid_Tahvil { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("اعلام تحویل به شخص (فقط خودش) ")]
        public bool Resid_Tahvil_Self { get; set; } = true;




        /// <summary>
        /// Each letter's getter and setter go straight to the named flag in its body, so a and
        /// Resid_Insert are one value under two names, and the later of two writes wins.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get => Resid_Insert; set => Resid_Insert = value; }
        [DefaultValue(true)]
        public bool b { get => Resid_Delete; set => Resid_Delete = value; }
        [DefaultValue(true)]
        public bool c { get => Resid_Update; set => Resid_Update = value; }
        [DefaultValue(true)]
        public bool d { get => Resid_Update_Self; set => Resid_Update_Self = value; }
        [DefaultValue(true)]
        public bool e { get => Resid_Delete_Self; set => Resid_Delete_Self = value; }
        [DefaultValue(true)]
        public bool f { get => Resid_Print; set => Resid_Print = value; }
        [DefaultValue(true)]
        public bool g { get => Resid_Print_Self; set => Resid_Print_Self = value; }
        [DefaultValue(true)]
        public bool h { get => Resid_Report; set => Resid_Report = value; }
        [DefaultValue(true)]
        public bool i { get => Resid_ReportSelf; set => Resid_ReportSelf = value; }
        [DefaultValue(true)]
        public bool j { get => Resid_Tahvil; set => Resid_Tahvil = value; }
        [DefaultValue(true)]
        public bool k { get => Resid_Tahvil_Self; set => Resid_Tahvil_Self = value; }
    }
}
