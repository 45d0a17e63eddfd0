using System.Xml.Serialization;
using System.ComponentModel;
using PacketParser.Entities;
#nullable disable
namespace PacketParser.Settings.Accounting.UserSettings
{
    /// <summary>
    /// Print options. Like the other settings classes, each short alias forwards to a named
    /// property.
    /// </summary>
    public class UserPrintSettings
    {
        /// <summary>
        /// عرض چاپ
        /// </summary>
        [DefaultValueAttribute((short)360)]
        public short A0 { get { return PrintWidth; } set { PrintWidth = value; } }
        /// <summary>
        /// The short literal 360 needs a cast in the attribute so that its type matches the short
        /// property; with an int, a default-value comparison would not match.
        /// </summary>
        [DefaultValueAttribute((short)360)]
        public short PrintWidth { get; set; } = 360;

        /// <summary>
        /// This has no short alias, so it is stored only under its full name.
        /// </summary>
        [DefaultValueAttribute(false)]
        public bool IsBehpardakhtPrintEnable { get; set; }

        /// <summary>
        /// نمایش چاپ(یعنی نمایش دکمه چاپ و فعال کردن امکان چاپ فاکتور)
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool A1 { get { return IsPrintEnable; } set { IsPrintEnable = value; } }
        [DefaultValueAttribute(true)]
        public bool IsPrintEnable { get; set; } = true;

        /// <summary>
        /// The attribute claims ENPrintType.Default, but there is no initializer, so the property
        /// starts at the enum's zero value.
        /// </summary>
        [DefaultValueAttribute(ENPrintType.Default)]
        public ENPrintType PrinterType { get; set; }
        [DefaultValueAttribute(ENPrintType.Default)]
        public ENPrintType A2 { get { return PrinterType; } set { PrinterType = value; } }

        /// <summary>
        /// تعداد چاپ فاکتور فرش و فروش
        /// </summary>
        [DefaultValueAttribute(1)]
        public int A3 { get { return OrderSellCountPrint; } set { OrderSellCountPrint = value; } }
        /// <summary>
        /// Number of copies printed. It starts at 1, and nothing here stops the value from being
        /// set to zero or a negative number.
        /// </summary>
        [DefaultValueAttribute(1)]
        public int OrderSellCountPrint { get; set; } = 1;

        /// <summary>
        /// تعداد چاپ فاکتور و دریافت پرداخت
        /// </summary>
        [DefaultValueAttribute(1)]
        public int A4 { get { return ReceptionCountPrint; } set { ReceptionCountPrint = value; } }
        [DefaultValueAttribute(1)]
        public int ReceptionCountPrint { get; set; } = 1;

        /// <summary>
        /// نمایش پیش نمایش چاپ قبل از چاپ
        /// </summary>
        public bool A5 { get { return ShowPreview; } set { ShowPreview = value; } }
        public bool ShowPreview { get; set; }

        /// <summary>
        /// نمایش فرم طراحی
        /// </summary>
        public bool A6 { get { return ShowDesign; } set { ShowDesign = value; } }
        public bool ShowDesign { get; set; }

        /// <summary>
        /// چاپ اتوماتیک بعد از پایان ثبت جدید
        /// </summary>
        public bool A7 { get { return AutoPrintAfterAdd; } set { AutoPrintAfterAdd = value; } }
        public bool AutoPrintAfterAdd { get; set; }

        /// <summary>
        /// آیا می خواهید فاکتور را چاپ نمایید؟
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool AP7 { get { return AskWouldYouLikeToPrint; } set { AskWouldYouLikeToPrint = value; } }
        /// <summary>
        /// Two separate confirm-print flags, this one and AskQuestionForPrint, both default to true
        /// and are stored independently.
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool AskWouldYouLikeToPrint { get; set; } = true;

#region طراحی فاکتور 
        /// <summary>
        /// نوع طراحی فاکتور پیش فرض
        /// </summary>
        [DefaultValueAttribute(ENFRMPrint.Design)]
        public ENFRMPrint A8 { get { return FRMPrint; } set { FRMPrint = value; } }
        [DefaultValueAttribute(ENFRMPrint.Design)]
        public ENFRMPrint FRMPrint { get; set; } = ENFRMPrint.Design;
#endregion


        /// <summary>
        /// چاپ اتوماتیک بعد از پایان ویرایش
        /// </summary>
        public bool A9 { get { return AutoPrintAfterUpdate; } set { AutoPrintAfterUpdate = value; } }
        public bool AutoPrintAfterUpdate { get; set; }

        /// <summary>
        /// می خواهید فاکتور چاپ شود
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool B1 { get { return AskQuestionForPrint; } set { AskQuestionForPrint = value; } }
        [DefaultValueAttribute(true)]
        public bool AskQuestionForPrint { get; set; } = true;

        /// <summary>
        /// چاپ فاکتور اقساط
        /// </summary>
        public bool B2 { get { return PrintCheckAghsat; } set { PrintCheckAghsat = value; } }
        public bool PrintCheckAghsat { get; set; }

        /// <summary>
        /// فونت بالای سربرگ
        /// </summary>
        public string B3 { get { return HeadFont; } set { HeadFont = value; } }
        /// <summary>
        /// Font names are null until they are set, since there is no initializer.
        /// </summary>
        public string HeadFont { get; set; }

        /// <summary>
        /// فونت بدنه سربرگ
        /// </summary>
        public string B4 { get { return BodyFont; } set { BodyFont = value; } }
        public string BodyFont { get; set; }

        public string B5 { get { return FactorType; } set { FactorType = value; } }
        public string FactorType { get; set; }
    }
}
