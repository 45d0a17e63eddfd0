/*
 * Collects the on/off permissions for accounting reports, each captioned in Persian through
 * PersianName and initialised to true. Each named flag is paired with a single-letter property (a
 * through o) that forwards get and set to it. The fifteen flags are therefore reachable under two
 * names that always hold the same value. The letters follow declaration order, except that j and i
 * are swapped for the two flags declared together.
 */
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class ReportsAccess
    {
        [DefaultValue(true)]
        [PersianName("گزارش گیری کارکرد روزانه")]
        public bool Report_Rozane { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش دفتر روزنامه")]
        public bool Report_Rozname { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش معین")]
        public bool Report_Moein { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تراز آزمایشی")]
        public bool Report_TarazAzmayeshi { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("صورت سود و زیان")]
        public bool Report_SodoZian { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ترازنامه")]
        public bool Report_Tarazname { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تراز حسابها")]
        public bool Report_TarazeHesabha { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش اسناد")]
        public bool Report_Asnad { get; set; } = true;

        /// <summary>
        /// a through h forward, in order, to the eight flags declared above, from Report_Rozane to
        /// Report_Asnad; none keeps a value of its own, so writing either name changes both.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get => Report_Rozane; set => Report_Rozane = value; }
        [DefaultValue(true)]
        public bool b { get => Report_Rozname; set => Report_Rozname = value; }
        [DefaultValue(true)]
        public bool c { get => Report_Moein; set => Report_Moein = value; }
        [DefaultValue(true)]
        public bool d { get => Report_TarazAzmayeshi; set => Report_TarazAzmayeshi = value; }
        [DefaultValue(true)]
        public bool e { get => Report_SodoZian; set => Report_SodoZian = value; }
        [DefaultValue(true)]
        public bool f { get => Report_Tarazname; set => Report_Tarazname = value; }
        [DefaultValue(true)]
        public bool g { get => Report_TarazeHesabha; set => Report_TarazeHesabha = value; }
        [DefaultValue(true)]
        public bool h { get => Report_Asnad; set => Report_Asnad = value; }

        /// <summary>
        /// From here the captioned flags come in small blocks, each followed at once by the aliases
        /// that forward to it.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("دفتر کل")]
        public bool Report_Kol { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش تفصیلی حساب ها")]
        public bool Report_Tafsil { get; set; } = true;
        /// <summary>
        /// j is declared first and forwards to Report_Kol, and i forwards to Report_Tafsil, so
        /// sorting the aliases alphabetically pairs them as i = Report_Tafsil and j = Report_Kol,
        /// the reverse of declaration order.
        /// </summary>
        [DefaultValue(true)]
        public bool j { get => Report_Kol; set => Report_Kol = value; }
        [DefaultValue(true)]
        public bool i { get => Report_Tafsil; set => Report_Tafsil = value; }


        [DefaultValue(true)]
        [PersianName("گزارش کلی حساب ها")]
        public bool Report_HesabKoli { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش تفکیک یک معین به حساب های  تفصیل")]
        public bool Report_Moein2Tafsils { get; set; } = true;
        /// <summary>
        /// k and l resume declaration order, forwarding to Report_HesabKoli and
        /// Report_Moein2Tafsils respectively.
        /// </summary>
        [DefaultValue(true)]
        public bool k { get => Report_HesabKoli; set => Report_HesabKoli = value; }
        [DefaultValue(true)]
        public bool l { get => Report_Moein2Tafsils; set => Report_Moein2Tafsils = value; }


        [DefaultValue(true)]
        [PersianName("گزارش تفکیک یک تفصیل به حساب های معین")]
        public bool Report_TajmieTafsili { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش تجمعی حساب های تفصیلی")]
        public bool Report_Tafsil2Moeins { get; set; } = true;
        /// <summary>
        /// m and n forward to the two flags declared just above, in their declared order.
        /// </summary>
        [DefaultValue(true)]
        public bool m { get => Report_TajmieTafsili; set => Report_TajmieTafsili = value; }
        [DefaultValue(true)]
        public bool n { get => Report_Tafsil2Moeins; set => Report_Tafsil2Moeins = value; }

        [DefaultValue(true)]
        [PersianName("صورت معاملات فصلی")]
        public bool Report_MoamelatFasli { get; set; } = true;
        /// <summary>
        /// o is the last alias and forwards to Report_MoamelatFasli, the only flag in its block.
        /// </summary>
        [DefaultValue(true)]
        public bool o { get => Report_MoamelatFasli; set => Report_MoamelatFasli = value; }
    }
}
