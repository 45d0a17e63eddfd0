/*
 * Holds the sale-invoice permission flags as boolean properties that each start at true and carry
 * a DefaultValue(true) and a PersianName label. Most flags also have a one-letter property that
 * reads and writes the same stored value, so a caller can use either name. The letters a through y
 * cover 25 of the 26 flags. From b onward a letter usually sits after a different flag from the
 * one it reaches, so only the getter body shows which flag a letter controls. The class shares no
 * state beyond each instance and needs no particular call order.
 */
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    /// <summary>
    /// Every property here is either an auto-property or a pass-through to one, so a newly
    /// constructed instance grants every permission until a caller sets flags to false.
    /// </summary>
    public class SellAccess
    {
        /// <summary>
        /// DefaultValue(true) only records metadata; the "= true" initializer is what makes a new
        /// instance start at true, so changing one without the other leaves them disagreeing.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("صدور فاکتور فروش")] 
        public bool Sell_Insert {get;set;} = true;

        [DefaultValue(true)]
        [PersianName("حذف فاکتور فروش (کلیه کاربران) ")]
        public bool Sell_Delete {get;set;} = true;
        /// <summary>
        /// a has no field of its own and forwards to Sell_Insert, so setting a = false makes
        /// Sell_Insert false too, and whichever of the two is assigned last wins.
        /// </summary>
        [DefaultValue(true)]
        public bool a {get => Sell_Insert ; set => Sell_Insert = value;}
        
        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور فروش (کلیه کاربران) ")]
        public bool Sell_Update {get;set;} = true;
        /// <summary>
        /// b is declared after Sell_Update but forwards to Sell_Delete; from here on the letters
        /// trail their targets, so check the getter before moving or renaming a flag.
        /// </summary>
        [DefaultValue(true)]
        public bool b {get => Sell_Delete ; set => Sell_Delete = value;}
        
        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور فروش (فقط خودش) ")]
        public bool Sell_Update_Self {get;set;} = true;
        /// <summary>
        /// c reaches Sell_Update, declared above Sell_Update_Self; the letter in front of a flag is
        /// not the one that controls it.
        /// </summary>
        [DefaultValue(true)]
        public bool c {get => Sell_Update ; set => Sell_Update = value;}
        
        [DefaultValue(true)]
        [PersianName("حذف فاکتور فروش (فقط خودش) ")]
        public bool Sell_Delete_Self {get;set;} = true;
        [DefaultValue(true)]
        public bool d {get => Sell_Update_Self ; set => Sell_Update_Self = value;}
        
        [DefaultValue(true)]
        [PersianName("چاپ فاکتور فروش (کلیه کاربران) ")]
        public bool Sell_Print {get;set;} = true;
        [DefaultValue(true)]
        public bool e {get => Sell_Delete_Self ; set => Sell_Delete_Self = value;}
        
        [DefaultValue(true)]
        [PersianName("چاپ فاکتور فروش (فقط خودش) ")]
        public bool Sell_Print_Self {get;set;} = true;
        [DefaultValue(true)]
        public bool f {get => Sell_Print ; set => Sell_Print = value;}
        
        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتور های فروش (کلیه کاربران) ")]
        public bool Sell_Report {get;set;} = true;
        [DefaultValue(true)]
        public bool g {get => Sell_Print_Self ; set => Sell_Print_Self = value;}
        
        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتور های فروش (فقط خودش) ")]
        public bool Sell_ReportSelf {get;set;} = true;
        /// <summary>
        /// For example, h sits right after Sell_ReportSelf, yet setting h = false clears
        /// Sell_Report and leaves Sell_ReportSelf at true; Sell_ReportSelf is reached through i.
        /// </summary>
        [DefaultValue(true)]
        public bool h {get => Sell_Report ; set => Sell_Report = value;}
        
        [DefaultValue(true)]
        [PersianName("گزارش گیری از فاکتور های فروش روز های قبل")]
        public bool Sell_ReportPreviuseDay {get;set;} = true;
        [DefaultValue(true)]
        public bool i {get => Sell_ReportSelf ; set => Sell_ReportSelf = value;}
        
        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام فروش")]
        public bool Sell_EditPrice {get;set;} = true;
        [DefaultValue(true)]
        public bool j {get => Sell_ReportPreviuseDay ; set => Sell_ReportPreviuseDay = value;}
        
        [DefaultValue(true)]
        [PersianName("محاسبه سود فاکتور فروش")]
        public bool Sell_CalcSood {get;set;} = true;
        [DefaultValue(true)]
        public bool k {get => Sell_EditPrice ; set => Sell_EditPrice = value;}
        
        [DefaultValue(true)]
        [PersianName("مشاهده آخرین معاملات کالا (کلیه فاکتورها)")]
        public bool Sell_SeeLastMoamelat {get;set;} = true;
        [DefaultValue(true)]
        public bool l {get => Sell_CalcSood ; set => Sell_CalcSood = value;}
        
        [DefaultValue(true)]
        [PersianName("معامله کالا در کلیه انبارها (کلیه فاکتورها)")]
        public bool Sell_EditDepote {get;set;} = true;
        [DefaultValue(true)]
        public bool m {get => Sell_SeeLastMoamelat ; set => Sell_SeeLastMoamelat = value;}
        
        /// <summary>
        /// Sell_Restorani's letter is o, declared further down after Sell_GhestBandi, so it has no
        /// letter next to it.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("صدور فاکتور فروش فروشگاهی")]
        public bool Sell_Restorani {get;set;} = true;

        /// <summary>
        /// Sell_EditDate is reached through p, which sits after Sell_Update_NODate.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر تاریخ فاکتور فروش")]
        public bool Sell_EditDate{get;set;} = true;
        /// <summary>
        /// n forwards to Sell_EditDepote even though it follows Sell_EditDate, so the letters jump
        /// over the two flags declared in between.
        /// </summary>
        [DefaultValue(true)]
        public bool n {get => Sell_EditDepote ; set => Sell_EditDepote = value;}

        /// <summary>
        /// Sell_EditFactorNO and Sell_CheckAghsat have no letter beside them; their letters are q
        /// and r, further down.
        /// </summary>
        [DefaultValue(true)]

        [PersianName("تغییر شماره فاکتور فروش")]
        public bool Sell_EditFactorNO { get; set; } = true;

        [DefaultValue(true)]

        [PersianName("چک ها و اقساط در راه")]
        public bool Sell_CheckAghsat { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("قسط بندی فاکتور فروش")]
        public bool Sell_GhestBandi {get;set;} = true;
        [DefaultValue(true)]
        public bool o {get => Sell_Restorani ; set => Sell_Restorani = value;}
        
		/// <summary>
		/// Sell_Update_NODate is reached through t, which sits after Sell_Discount.
		/// </summary>
		[DefaultValue(true)]
		[PersianName("ویرایش فاکتورهای فروش روزهای قبل")]
		public bool Sell_Update_NODate { get; set; } = true;
        [DefaultValue(true)]
        public bool p {get => Sell_EditDate ; set => Sell_EditDate = value;}

        [DefaultValue(true)]
        [PersianName("تغییر تخفیف فاکتور فروش")]
        public bool Sell_Discount { get; set; } = true;
        [DefaultValue(true)]
        public bool q {get => Sell_EditFactorNO ; set => Sell_EditFactorNO = value;}

        [DefaultValue(true)]
        [PersianName("کرایه فاکتور فروش")]
        public bool Sell_Keraye { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر تخفیف اقلام فاکتور")]
        public bool Sell_EditAghlamDiscount { get; set; } = true;
        [DefaultValue(true)]
        public bool r {get => Sell_CheckAghsat ; set => Sell_CheckAghsat = value;}

        [DefaultValue(true)]
        [PersianName("تغییر درصد مالیات فاکتور")]
        public bool Sell_EditTax { get; set; } = true;
        [DefaultValue(true)]
        public bool s {get => Sell_GhestBandi ; set => Sell_GhestBandi = value;}

        [DefaultValue(true)]
        [PersianName("تغییر درصد عوارض فاکتور")]
        public bool Sell_EditAvarez { get; set; } = true;
        [DefaultValue(true)]
        public bool t {get => Sell_Update_NODate ; set => Sell_Update_NODate = value;}

        /// <summary>
        /// u through y forward to Sell_Discount, Sell_Keraye, Sell_EditAghlamDiscount, Sell_EditTax
        /// and Sell_EditAvarez in their order of declaration; y is the last letter, so
        /// EditVisitorPercent below has none.
        /// </summary>
        [DefaultValue(true)]
        public bool u {get => Sell_Discount ; set => Sell_Discount = value;}

        [DefaultValue(true)]
        public bool v {get => Sell_Keraye ; set => Sell_Keraye = value;}

        [DefaultValue(true)]
        public bool w {get => Sell_EditAghlamDiscount ; set => Sell_EditAghlamDiscount = value;}

        [DefaultValue(true)]
        public bool x {get => Sell_EditTax ; set => Sell_EditTax = value;}

        [DefaultValue(true)]
        public bool y {get => Sell_EditAvarez ; set => Sell_EditAvarez = value;}

        /// <summary>
        /// This flag has no short alias, so only its full name carries it in a packet. It also has
        /// an initializer, so a new instance starts at true to match DefaultValue.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر درصد پورسانت بازاریاب")]

        public bool EditVisitorPercent { get; set; } = true;

    }
}
