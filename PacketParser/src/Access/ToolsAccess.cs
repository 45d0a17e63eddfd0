/*
 * Holds thirteen Tools permission flags, each starting at true through its initializer with
 * DefaultValue(true) and a PersianName label. Each flag is followed by a letter, a through m, that
 * forwards get and set to it. The letter and the full name share one stored value, so setting
 * either one changes both.
 */
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class ToolsAccess
    {
        /// <summary>
        /// The initializer, not the DefaultValue attribute, gives a new instance its true; change
        /// both together.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("طراح گزارشات")]
        public bool Tools_ReportDesign { get; set; } = true;
        [DefaultValue(true)]
        public bool a {get => Tools_ReportDesign ; set => Tools_ReportDesign = value;}
        
        [DefaultValue(true)]
        [PersianName("ماشین حساب")]
        public bool Tools_Calculator { get; set; } = true;
        [DefaultValue(true)]
        public bool b {get => Tools_Calculator ; set => Tools_Calculator = value;}
        
        [DefaultValue(true)]
        [PersianName("دفترچه یادداشت")]
        public bool Tools_Notebook { get; set; } = true;
        [DefaultValue(true)]
        public bool c {get => Tools_Notebook ; set => Tools_Notebook = value;}
        
        [DefaultValue(true)]
        [PersianName("کتابچه راهنما ")]
        public bool Tools_Rahnama { get; set; } = true;
        [DefaultValue(true)]
        public bool d {get => Tools_Rahnama ; set => Tools_Rahnama = value;}
        
        [DefaultValue(true)]
        [PersianName("مشخصات نرم افزار")]
        public bool Tools_Software { get; set; } = true;
        [DefaultValue(true)]
        public bool e {get => Tools_Software ; set => Tools_Software = value;}
        
        [DefaultValue(true)]
        [PersianName("راس گیری")]
        public bool Tools_RasGiri { get; set; } = true;
        [DefaultValue(true)]
        public bool f {get => Tools_RasGiri ; set => Tools_RasGiri = value;}
        
        /// <summary>
        /// Tolls_About keeps this spelling in the code, and g forwards to it by that name, so
        /// renaming the flag means updating g's getter and setter as well.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("درباره ما ...")]
        public bool Tolls_About { get; set; } = true;
        [DefaultValue(true)]
        public bool g {get => Tolls_About ; set => Tolls_About = value;}
        
        [DefaultValue(true)]
        [PersianName("فعال سازی")]
        public bool Tools_Activate { get; set; } = true;
        [DefaultValue(true)]
        public bool h {get => Tools_Activate ; set => Tools_Activate = value;}
        
        [DefaultValue(true)]
        [PersianName("تنظیمات ویژه اصناف")]
        public bool Tools_TanzimatevijeAsnaf { get; set; } = true;
        [DefaultValue(true)]
        public bool i {get => Tools_TanzimatevijeAsnaf ; set => Tools_TanzimatevijeAsnaf = value;}

		[DefaultValue(true)]
		[PersianName("تغییر رمز مدیریت")]
		public bool Tools_AdminPass { get; set; } = true;
        [DefaultValue(true)]
        public bool j {get => Tools_AdminPass ; set => Tools_AdminPass = value;}
        
        [DefaultValue(true)]
        [PersianName("انتقال سال مالی")]
        public bool Tools_MaliYearTransfer { get; set; } = true;
        [DefaultValue(true)]
        public bool k {get => Tools_MaliYearTransfer ; set => Tools_MaliYearTransfer = value;}

        /// <summary>
        /// For Tools_SanadSort and Tools_Log, PersianName is written before DefaultValue; the order
        /// of the attributes does not change what either one records.
        /// </summary>
        [PersianName("مرتب سازي شماره اسناد براساس تاريخ")]
        [DefaultValue(true)]
        public bool Tools_SanadSort { get; set; } = true;
        /// <summary>
        /// l forwards to Tools_SanadSort and m to Tools_Log; m is the last letter in this class.
        /// </summary>
        [DefaultValue(true)]
        public bool l {get => Tools_SanadSort ; set => Tools_SanadSort = value;}

        [PersianName("لاگ گیری عملکرد کاربران")]
        [DefaultValue(true)]
        public bool Tools_Log { get; set; } = true;
        [DefaultValue(true)]
        public bool m {get => Tools_Log ; set => Tools_Log = value;}
    }
}
