/*
 * Holds editable caption strings for customer contact fields, each set by its initializer to a
 * Persian label and marked with a matching DefaultValue attribute. HomeTell through Fax have the
 * aliases CF1 to CF7, Tell1 to Tell10 have CE1 to CE10, and Description has Desc. Each alias
 * forwards its getter and setter to its property, so both names share one stored value.
 */
using PacketParser.Entities;
using System.ComponentModel;

namespace PacketParser.Settings
{
    /// <summary>
    /// A new instance is fully populated by the initializers. The setters take any string,
    /// including null, without checks.
    /// </summary>
    public class CustomerSettings
    {
        /// <summary>
        /// Each DefaultValue attribute here matches its initializer: the attribute only records the
        /// starting value, and the initializer actually assigns it.
        /// </summary>
        [DefaultValue("تلفن منزل")]
        public string HomeTell { get; set; } = "تلفن منزل";
        [DefaultValue("تلفن منزل")]
        public string CF1 { get => HomeTell; set => HomeTell = value; }

        [DefaultValue("تلفن محل کار")]
        public string WorkTell { get; set; } = "تلفن محل کار";
        [DefaultValue("تلفن محل کار")]
        public string CF2 { get => WorkTell; set => WorkTell = value; }

        [DefaultValue("همراه 1")]
        public string Mob1 { get; set; } = "همراه 1";
        [DefaultValue("همراه 1")]
        public string CF3 { get => Mob1; set => Mob1 = value; }

        [DefaultValue("همراه 2")]
        public string Mob2 { get; set; } = "همراه 2";
        [DefaultValue("همراه 2")]
        public string CF4 { get => Mob2; set => Mob2 = value; }

        [DefaultValue("آدرس منزل")]
        public string HomeAddress { get; set; } = "آدرس منزل";
        [DefaultValue("آدرس منزل")]
        public string CF5 { get => HomeAddress; set => HomeAddress = value; }

        [DefaultValue("محل کار")]
        public string WorkAddress { get; set; } = "محل کار";
        [DefaultValue("محل کار")]
        public string CF6 { get => WorkAddress; set => WorkAddress = value; }

        [DefaultValue("فکس")]
        public string Fax { get; set; } = "فکس";
        [DefaultValue("فکس")]
        public string CF7 { get => Fax; set => Fax = value; }

        /// <summary>
        /// Tell1 through Tell10 default to the same caption with the numbers 1 to 10 appended, so
        /// Tell3 starts as "تلفن 3". Their aliases use the CE prefix instead of CF.
        /// </summary>
        [DefaultValue("تلفن 1")]
        public string Tell1 { get; set; } = "تلفن 1";
        [DefaultValue("تلفن 1")]
        public string CE1 { get => Tell1; set => Tell1 = value; }

        [DefaultValue("تلفن 2")]
        public string Tell2 { get; set; } = "تلفن 2";
        [DefaultValue("تلفن 2")]
        public string CE2 { get => Tell2; set => Tell2 = value; }

        [DefaultValue("تلفن 3")]
        public string Tell3 { get; set; } = "تلفن 3";
        [DefaultValue("تلفن 3")]
        public string CE3 { get => Tell3; set => Tell3 = value; }

        [DefaultValue("تلفن 4")]
        public string Tell4 { get; set; } = "تلفن 4";
        [DefaultValue("تلفن 4")]
        public string CE4 { get => Tell4; set => Tell4 = value; }

        [DefaultValue("تلفن 5")]
        public string Tell5 { get; set; } = "تلفن 5";
        [DefaultValue("تلفن 5")]
        public string CE5 { get => Tell5; set => Tell5 = value; }

        [DefaultValue("تلفن 6")]
        public string Tell6 { get; set; } = "تلفن 6";
        [DefaultValue("تلفن 6")]
        public string CE6 { get => Tell6; set => Tell6 = value; }

        [DefaultValue("تلفن 7")]
        public string Tell7 { get; set; } = "تلفن 7";
        [DefaultValue("تلفن 7")]
        public string CE7 { get => Tell7; set => Tell7 = value; }

        [DefaultValue("تلفن 8")]
        public string Tell8 { get; set; } = "تلفن 8";
        [DefaultValue("تلفن 8")]
        public string CE8 { get => Tell8; set => Tell8 = value; }

        [DefaultValue("تلفن 9")]
        public string Tell9 { get; set; } = "تلفن 9";
        [DefaultValue("تلفن 9")]
        public string CE9 { get => Tell9; set => Tell9 = value; }

        [DefaultValue("تلفن 10")]
        public string Tell10 { get; set; } = "تلفن 10";
        [DefaultValue("تلفن 10")]
        public string CE10 { get => Tell10; set => Tell10 = value; }

        /// <summary>
        /// Zip is the only property here without a short alias, so this name is the only way to
        /// reach it.
        /// </summary>
        [DefaultValue("کد پستی")]
        public string Zip { get; set; } = "کد پستی";


        /// <summary>
        /// Desc is the only alias in this class that is not a CF or CE code.
        /// </summary>
        [DefaultValue("توضیحات")]
        public string Description { get; set; } = "توضیحات";
        [DefaultValue("توضیحات")]
        public string Desc { get => Description; set => Description = value; }
    }
}
