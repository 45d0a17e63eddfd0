using System.Xml.Serialization;
using System.ComponentModel;
#nullable disable
namespace PacketParser.Settings.Accounting.UserSettings
{
    /// <summary>
    /// Settings object where each option is exposed twice: a short alias (A, B, F1, WA...) and a
    /// named property that holds the value. The alias has no storage of its own, so reading or
    /// writing either name changes the same value. Aliases must never be renamed, because stored
    /// settings may be keyed by those short names.
    /// </summary>
    public class UserOtherSettings
    {
        /// <summary>
        /// بهره
        /// </summary>
        [DefaultValueAttribute(3)]
        public double A { get { return Bahre; } set { Bahre = value; } }
        [DefaultValueAttribute(3)]
        public double Bahre { get; set; } = 3;

        /// <summary>
        /// در پرداخت نمایش تاریخ
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool B { get { return PardakhtDisplayDate; } set { PardakhtDisplayDate = value; } }
        /// <summary>
        /// The default is true here and the initializer agrees. A new instance shows dates in
        /// payments unless a stored value turns them off.
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool PardakhtDisplayDate { get; set; } = true;

        /// <summary>
        /// در پرداخت نمایش توضییحات
        /// </summary>
        public bool C { get { return PardakhtDisplayDescription; } set { PardakhtDisplayDescription = value; } }
        /// <summary>
        /// There is no DefaultValue attribute and no initializer, so the value starts false and a
        /// serializer that honours defaults will always write it out.
        /// </summary>
        public bool PardakhtDisplayDescription { get; set; }

        /// <summary>
        /// در پرداخت نمایش حساب
        /// </summary>
        public bool D { get { return PardakhtDisplayHesab; } set { PardakhtDisplayHesab = value; } }
        public bool PardakhtDisplayHesab { get; set; }

        /// <summary>
        /// در پرداخت نمایش شماره
        /// </summary>
        public bool E { get { return PardakhtDisplayNumber; } set { PardakhtDisplayNumber = value; } }
        public bool PardakhtDisplayNumber { get; set; }

        /// <summary>
        /// در پرداخت نمایش مبلغ
        /// </summary>
        public bool F1 { get { return PardakhtDisplayPrice; } set { PardakhtDisplayPrice = value; } }
        public bool PardakhtDisplayPrice { get; set; }

        /// <summary>
        /// در پرداخت نمایش مشتری/کاربر
        /// </summary>
        public bool F { get { return PardakhtDisplayUser; } set { PardakhtDisplayUser = value; } }
        public bool PardakhtDisplayUser { get; set; }

        /// <summary>
        /// در دریافت نمایش تاریخ
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool G { get { return ReceptionDisplayDate; } set { ReceptionDisplayDate = value; } }
        [DefaultValueAttribute(true)]
        public bool ReceptionDisplayDate { get; set; } = true;

        /// <summary>
        /// در دریافت نمایش توضییحات
        /// </summary>
        public bool H { get { return ReceptionDisplayDescription; } set { ReceptionDisplayDescription = value; } }
        public bool ReceptionDisplayDescription { get; set; }

        /// <summary>
        /// در دریافت نمایش حساب
        /// </summary>
        public bool I { get { return ReceptionDisplayHesab; } set { ReceptionDisplayHesab = value; } }
        public bool ReceptionDisplayHesab { get; set; }

        /// <summary>
        /// در دریافت نمایش شماره
        /// </summary>
        public bool J { get { return ReceptionDisplayNumber; } set { ReceptionDisplayNumber = value; } }
        public bool ReceptionDisplayNumber { get; set; }

        /// <summary>
        /// در دریافت نمایش مبلغ
        /// </summary>
        public bool K { get { return ReceptionDisplayPrice; } set { ReceptionDisplayPrice = value; } }
        public bool ReceptionDisplayPrice { get; set; }

        /// <summary>
        /// در دریافت نمایش مشتری/کاربر
        /// </summary>
        public bool L { get { return ReceptionDisplayUser; } set { ReceptionDisplayUser = value; } }
        public bool ReceptionDisplayUser { get; set; }

        /// <summary>
        /// در دریافت کد درختی حساب بهپرداخت
        /// </summary>
        public int O { get { return ReceptionBesHTreeID; } set { ReceptionBesHTreeID = value; } }
        public int ReceptionBesHTreeID { get; set; }

        /// <summary>
        /// در دریافت گوید درختی حساب بهپرداخت
        /// </summary>
        public System.Guid O1 { get { return ReceptionBesHTreeGuid; } set { ReceptionBesHTreeGuid = value; } }
        public System.Guid ReceptionBesHTreeGuid { get; set; }

        /// <summary>
        /// در دریافت نمایش گروه حساب
        /// </summary>
        public bool P { get { return ReceptionDisplayHesabGroup; } set { ReceptionDisplayHesabGroup = value; } }
        public bool ReceptionDisplayHesabGroup { get; set; }

        /// <summary>
        /// در دریافت نمایش منبع 
        /// </summary>
        public bool Q { get { return ReceptionDisplaySource; } set { ReceptionDisplaySource = value; } }
        public bool ReceptionDisplaySource { get; set; }

        /// <summary>
        /// ضریب زرایب
        /// </summary>
        [DefaultValueAttribute(3)]
        public double R { get { return VamZarib; } set { VamZarib = value; } }
        [DefaultValueAttribute(3)]
        public double VamZarib { get; set; } = 3;

        /// <summary>
        /// در سند حسابداری نمایش تاریخ
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool S { get { return SanadDisplayDate; } set { SanadDisplayDate = value; } }
        [DefaultValueAttribute(true)]
        public bool SanadDisplayDate { get; set; } = true;

        /// <summary>
        /// در سند حسابداری نمایش توضیحات
        /// </summary>
        public bool T { get { return SanadDisplayDescription; } set { SanadDisplayDescription = value; } }
        public bool SanadDisplayDescription { get; set; }

        /// <summary>
        /// در سند حسابداری نمایش شماره
        /// </summary>
        public bool U { get { return SanadDisplayNumber; } set { SanadDisplayNumber = value; } }
        public bool SanadDisplayNumber { get; set; }

        /// <summary>
        /// در سند حسابداری نمایش مبلغ
        /// </summary>
        public bool V { get { return SanadDisplayPrice; } set { SanadDisplayPrice = value; } }
        public bool SanadDisplayPrice { get; set; }

        /// <summary>
        /// در سند حسابداری نمایش مشتری/کاربر
        /// </summary>
        public bool WA { get { return SanadDisplayUser; } set { SanadDisplayUser = value; } }
        public bool SanadDisplayUser { get; set; }

        /// <summary>
        /// نمایش تقویم
        /// <remarks>
        /// فعال بودن تقویم فارسی
        /// </remarks>
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool X { get { return ShowCalendar; } set { ShowCalendar = value; } }
        [DefaultValueAttribute(true)]
        public bool ShowCalendar { get; set; } = true;

        /// <summary>
        /// ساعت عقربه ای
        /// <remarks>
        /// عقربه ای بودن یا نبودن
        /// برایDigital یعنی ساعت دیجیتالی
        /// </remarks>
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool W { get { return AnalogClock; } set { AnalogClock = value; } }
        [DefaultValueAttribute(true)]
        public bool AnalogClock { get; set; } = true;

        /// <summary>
        /// فعال بودن مدیریت کاربر
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool Y { get { return ShowUser; } set { ShowUser = value; } }
        [DefaultValueAttribute(true)]
        public bool ShowUser { get; set; } = true;

        /// <summary>
        /// نمایش سال مالی بودن عندی باشند
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool Z { get { return MAliYearTitle; } set { MAliYearTitle = value; } }
        [DefaultValueAttribute(true)]
        public bool MAliYearTitle { get; set; } = true;

        /// <summary>
        /// نمایش نوار و منوی پایین برنامه که تاریخ ساعت و ... در آن قرار دارد
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool AA { get { return ShowStatuseBar; } set { ShowStatuseBar = value; } }
        [DefaultValueAttribute(true)]
        public bool ShowStatuseBar { get; set; } = true;

        /// <summary>
        /// The initializer is an empty string rather than null, so this value starts non-null.
        /// There is no DefaultValue attribute, so the value is always written out.
        /// </summary>
        public string AB { get { return BackGroungImage; } set { BackGroungImage = value; } }
        public string BackGroungImage { get; set; } = "";

        /// <summary>
        /// This alias has the suffix 1 so it does not clash with AB, which is already used for the
        /// background image.
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool AB1 { get { return FastAccessKeys; } set { FastAccessKeys = value; } }
        [DefaultValueAttribute(true)]
        public bool FastAccessKeys { get; set; } = true;
    }
}
