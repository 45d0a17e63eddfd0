/*
 * Holds the Tolid permission flags, each starting at true through its initializer and tagged with
 * DefaultValue(true) and a PersianName label. Eleven of the thirteen flags have a letter, a
 * through k, declared right after them. That letter forwards get and set to the flag, so the
 * letter and the full name can never hold different values. EditPriceMahsul and EditPriceMavad
 * have no letter and are reached only by their own names.
 */
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class TolidAccess
    {
        /// <summary>
        /// The "= true" initializer, not DefaultValue, sets the starting value; keep the two in
        /// step when changing a default.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("صدور رسید تولید")] 
        public bool Tolid_Insert {get;set;} = true;
        /// <summary>
        /// a forwards to Tolid_Insert; setting a = false and then reading Tolid_Insert returns
        /// false.
        /// </summary>
        [DefaultValue(true)]
        public bool a {get => Tolid_Insert ; set => Tolid_Insert = value;}

        [DefaultValue(true)]
        [PersianName("حذف رسید تولید (کلیه کاربران) ")]
        public bool Tolid_Delete { get; set; } = true;
        [DefaultValue(true)]
        public bool b {get => Tolid_Delete ; set => Tolid_Delete = value;}
        
        [DefaultValue(true)]
        [PersianName("ویرایش رسید تولید (کلیه کاربران) ")]
        public bool Tolid_Update { get; set; } = true;
        [DefaultValue(true)]
        public bool c {get => Tolid_Update ; set => Tolid_Update = value;}
        
        [DefaultValue(true)]
        [PersianName("ویرایش رسید تولید (فقط خودش) ")]
        public bool Tolid_Update_Self { get; set; } = true;
        [DefaultValue(true)]
        public bool d {get => Tolid_Update_Self ; set => Tolid_Update_Self = value;}
        
        [DefaultValue(true)]
        [PersianName("حذف رسید تولید (فقط خودش) ")]
        public bool Tolid_Delete_Self { get; set; } = true;
        [DefaultValue(true)]
        public bool e {get => Tolid_Delete_Self ; set => Tolid_Delete_Self = value;}
        
        [DefaultValue(true)]
        [PersianName("گزارش گیری رسیدهای تولید (کلیه کاربران) ")]
        public bool Tolid_Report { get; set; } = true;
        [DefaultValue(true)]
        public bool f {get => Tolid_Report ; set => Tolid_Report = value;}
        
        [DefaultValue(true)]
        [PersianName("گزارش گیری رسیدهای تولید (فقط خودش) ")]
        public bool Tolid_ReportSelf { get; set; } = true;
        [DefaultValue(true)]
        public bool g {get => Tolid_ReportSelf ; set => Tolid_ReportSelf = value;}

        /// <summary>
        /// h follows g with no gap, moving from the report flags to the formula flags; each letter
        /// names its target directly, so adding a flag between them changes no existing letter.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("افزودن فرمول تولید کالا")]
        public bool Tolid_Formula_Insert { get; set; } = true;
        [DefaultValue(true)]
        public bool h {get => Tolid_Formula_Insert ; set => Tolid_Formula_Insert = value;}
        
        [DefaultValue(true)]
        [PersianName("حذف فرمول تولید کالا")]
        public bool Tolid_Formula_Delete { get; set; } = true;
        [DefaultValue(true)]
        public bool i {get => Tolid_Formula_Delete ; set => Tolid_Formula_Delete = value;}
        
        [DefaultValue(true)]
        [PersianName("ویرایش فرمول تولید کال")]
        public bool Tolid_Formula_Update { get; set; } = true;
        [DefaultValue(true)]
        public bool j {get => Tolid_Formula_Update ; set => Tolid_Formula_Update = value;}
        
        [DefaultValue(true)]
        [PersianName("گزارش گیری فرمول های تولید کالا")]
        public bool Tolid_Formula_Report { get; set; } = true;
        [DefaultValue(true)]
        public bool k {get => Tolid_Formula_Report ; set => Tolid_Formula_Report = value;}

        /// <summary>
        /// EditPriceMahsul and EditPriceMavad drop the Tolid_ prefix and have no letter, so a
        /// caller working only through letters cannot change them and they stay at true.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام محصول")]
        public bool EditPriceMahsul { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام مصرفی")]
        public bool EditPriceMavad { get; set; } = true;
    }
}
