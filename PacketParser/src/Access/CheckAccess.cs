/*
 * Holds eleven boolean flags that all start as true, each tagged with a Persian label. Each flag
 * is exposed twice: once as a descriptive auto-property holding the value, and once as a letter
 * property (a to k) that forwards to it. Reads and writes through either name therefore always
 * reflect one shared value. DefaultValue(true) on every member mirrors the initializer.
 */
using PacketParser.Access;
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;
using System.Xml.Serialization;

namespace PacketParser.Access
{
    public class CheckAccess
    {
        /// <summary>
        /// A new instance has every flag true. A flag only becomes false when something assigns it
        /// through its descriptive name or through its letter alias.
        /// </summary>
        [PersianName("عملیات چک های دریافتنی (وارده)"), DefaultValue(true)]
        public bool Check_Daryaftani { get; set; } = true;
        [PersianName("عملیات چک های پرداختنی (صادره)"), DefaultValue(true)]
        public bool Check_Pardakhtani { get; set; } = true;
        [PersianName("گزارش بدهی و طلب چک ها"), DefaultValue(true)]
        public bool Check_BedehiTalab { get; set; } = true;
        [PersianName("چک پرینت"), DefaultValue(true)]
        public bool Check_Print { get; set; } = true;
        [PersianName("طراح چک پرینت"), DefaultValue(true)]
        public bool Check_PrintDesign { get; set; } = true;
        [PersianName("چاپ لیست چکها"), DefaultValue(true)]
        public bool Check_SeeList { get; set; } = true;
        [PersianName("عملیات اسناد دریافتنی ابتدای دوره"), DefaultValue(true)]
        public bool Check_VaredeA2reInsert { get; set; } = true;
        [PersianName("عملیات اسناد پرداختنی ابتدای دوره"), DefaultValue(true)]
        public bool Check_SadereA2reInsert { get; set; } = true;
        [PersianName("نمودار ماهیانه چکها"), DefaultValue(true)]
        public bool Check_NemodareMahiane { get; set; } = true;
        [PersianName("یاد آوری چک ها"), DefaultValue(true)]
        public bool Check_Yadavari { get; set; } = true;
        [PersianName("طراحی فرم واگذاری چک"), DefaultValue(true)]
        public bool Check_Vagozari_Form { get; set; } = true;

        /// <summary>
        /// a through k map by position onto the eleven flags above: a to Check_Daryaftani, e to
        /// Check_PrintDesign, k to Check_Vagozari_Form. Each getter and setter touches only the
        /// paired auto-property.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get { return Check_Daryaftani; } set { Check_Daryaftani = value; } }
        [DefaultValue(true)]
        public bool b { get { return Check_Pardakhtani; } set { Check_Pardakhtani = value; } }
        [DefaultValue(true)]
        public bool c { get { return Check_BedehiTalab; } set { Check_BedehiTalab = value; } }
        [DefaultValue(true)]
        public bool d { get { return Check_Print; } set { Check_Print = value; } }
        [DefaultValue(true)]
        public bool e { get { return Check_PrintDesign; } set { Check_PrintDesign = value; } }
        [DefaultValue(true)]
        public bool f { get { return Check_SeeList; } set { Check_SeeList = value; } }
        [DefaultValue(true)]
        public bool g { get { return Check_VaredeA2reInsert; } set { Check_VaredeA2reInsert = value; } }
        [DefaultValue(true)]
        public bool h { get { return Check_SadereA2reInsert; } set { Check_SadereA2reInsert = value; } }
        [DefaultValue(true)]
        public bool i { get { return Check_NemodareMahiane; } set { Check_NemodareMahiane = value; } }
        [DefaultValue(true)]
        public bool j { get { return Check_Yadavari; } set { Check_Yadavari = value; } }
        /// <summary>
        /// k is the final alias and pairs with the last descriptive flag, so the two lists have the
        /// same length.
        /// </summary>
        [DefaultValue(true)]
        public bool k { get { return Check_Vagozari_Form; } set { Check_Vagozari_Form = value; } }


    }
}
