/*
 * Plain settings containers for accounting: a named product list, default account Guids, sell
 * screen options and limits, totals barcode options, and document code lengths with a fiscal year
 * range. In most of these classes each long-named property has a short-named twin that reads and
 * writes the same storage, so setting either one changes both. Defaults come from property
 * initializers, and the DefaultValue attributes beside them only record that value without setting
 * it. Two classes compute defaults at runtime. TafsilLevelSettings fills empty Guids from
 * ParentDefaults.MoeinCoding on first read, and SanadSettings derives its fiscal year dates from
 * the current clock through Calendar.
 */
namespace PacketParser.Settings.Accounting
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using DefaultsCoding;

    /// <summary>
    /// Holds one product list with a name and a level; PIDs and ProductsIds share one backing list,
    /// and PGs and ProductsGuids share the other, so both names always see the same data.
    /// </summary>
    public class ProductsSpecialSettings
    {
        #region Variables
        /// <summary>
        /// Backing list for both PIDs and ProductsIds; it stays null until a setter assigns it, and
        /// it may be set back to null.
        /// </summary>
        private List<int> productsIds;
        private List<Guid> productsGuids;
        #endregion

        #region Prop
        //List can be null here
        public List<int> PIDs
        {
            // Each read returns a fresh copy made by ToList, so adding to the returned list leaves
            // the stored list unchanged, and a null field reads as null; the setter instead keeps
            // the caller's own list, so later changes the caller makes to it show through.
            get => productsIds?.ToList();
            set => productsIds = value;
        }
        public List<int> ProductsIds
        {
            get => productsIds?.ToList();
            set => productsIds = value;
        }
        public List<Guid> ProductsGuids
        {
            get => productsGuids?.ToList();
            set => productsGuids = value;
        }
        public List<Guid> PGs
        {
            get => productsGuids?.ToList();
            set => productsGuids = value;
        }
        /// <summary>
        /// ListName starts as an empty string rather than null; LN reads and writes the same value.
        /// </summary>
        public string ListName { get; set; } = "";
        public string LN { get => ListName; set => ListName = value; }
        public int Level { get; set; }
        public int Lev { get => Level; set => Level = value; }
        #endregion
    }

    /// <summary>
    /// Links account categories to default Guids; each getter treats Guid.Empty as not set, and on
    /// such a read copies the matching ParentDefaults.MoeinCoding value into the field before
    /// returning it.
    /// </summary>
    public class TafsilLevelSettings
    {
        private Guid customerMoeinGuid;
        private Guid sandoghMoeinGuid;
        private Guid bankMoeinGuid;
        private Guid hazineMoeinGuid;
        private Guid bardashtMoeinGuid;
        private Guid sayerMoeinGuid;

        /// <summary>
        /// The empty check runs on every read, so assigning Guid.Empty cannot be kept: the next
        /// read replaces it with the default. The default is captured on first read, and a field
        /// that already holds a value does not follow later changes in ParentDefaults.
        /// </summary>
        public Guid CustomerMoeinGuid { get => customerMoeinGuid == Guid.Empty ? (customerMoeinGuid = ParentDefaults.MoeinCoding.CLSMoein9) : customerMoeinGuid; set => customerMoeinGuid = value; }
        public Guid SandoghMoeinGuid { get => sandoghMoeinGuid == Guid.Empty ? (sandoghMoeinGuid = ParentDefaults.MoeinCoding.CLSMoein7) : sandoghMoeinGuid; set => sandoghMoeinGuid = value; }
        public Guid BankMoeinGuid { get => bankMoeinGuid == Guid.Empty ? (bankMoeinGuid = ParentDefaults.MoeinCoding.CLSMoein4) : bankMoeinGuid; set => bankMoeinGuid = value; }
        public Guid HazineMoeinGuid { get => hazineMoeinGuid == Guid.Empty ? (hazineMoeinGuid = ParentDefaults.MoeinCoding.CLSMoein11) : hazineMoeinGuid; set => hazineMoeinGuid = value; }
        public Guid BardashtMoeinGuid { get => bardashtMoeinGuid == Guid.Empty ? (bardashtMoeinGuid = ParentDefaults.MoeinCoding.CLSMoein3) : bardashtMoeinGuid; set => bardashtMoeinGuid = value; }
        /// <summary>
        /// Falls back to CLSMoein9, the same default that CustomerMoeinGuid uses, so both read
        /// equal until one of them is set.
        /// </summary>
        public Guid SayerMoeinGuid { get => sayerMoeinGuid == Guid.Empty ? (sayerMoeinGuid = ParentDefaults.MoeinCoding.CLSMoein9) : sayerMoeinGuid; set => sayerMoeinGuid = value; }
    }

    /// <summary>
    /// Sell screen options and price limits; each long-named property has a one- or two-letter twin
    /// over the same value, and the twins carry the same DefaultValue attribute as their partner,
    /// so both report the same default.
    /// </summary>
    public class SellSettings
    {
        // Show Kholase Gardesh Customer
        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomer { get; set; } = true;
        /// <summary>
        /// The attribute only records true for tools that read it; A has no storage of its own and
        /// returns the initialized property above.
        /// </summary>
        [DefaultValue(true)]
        public bool A { get => ShowKholaseGardeshCustomer; set => ShowKholaseGardeshCustomer = value; }

        // Select Def. Motefareghe
        [DefaultValue(true)]
        public bool SelectDefMotefareghe { get; set; } = true;
        [DefaultValue(true)]
        public bool B { get => SelectDefMotefareghe; set => SelectDefMotefareghe = value; }

        // Factor By Code
        public bool FactorByCode { get; set; }
        /// <summary>
        /// FactorByCode has no initializer, so it and C start false.
        /// </summary>
        public bool C { get => FactorByCode; set => FactorByCode = value; }

        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerExceptionMotafareghe { get; set; } = true;
        [DefaultValue(true)]
        public bool D { get => ShowKholaseGardeshCustomerExceptionMotafareghe; set => ShowKholaseGardeshCustomerExceptionMotafareghe = value; }

        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerSumOfSell { get; set; } = true;
        [DefaultValue(true)]
        public bool E { get => ShowKholaseGardeshCustomerSumOfSell; set => ShowKholaseGardeshCustomerSumOfSell = value; }

        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerAvgSell3Month { get; set; } = true;
        [DefaultValue(true)]
        public bool F { get => ShowKholaseGardeshCustomerAvgSell3Month; set => ShowKholaseGardeshCustomerAvgSell3Month = value; }

        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerSumOfCheckBargashti { get; set; } = true;
        [DefaultValue(true)]
        public bool G { get => ShowKholaseGardeshCustomerSumOfCheckBargashti; set => ShowKholaseGardeshCustomerSumOfCheckBargashti = value; }

        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerCountOfCheckBargashti { get; set; } = true;
        [DefaultValue(true)]
        public bool H { get => ShowKholaseGardeshCustomerCountOfCheckBargashti; set => ShowKholaseGardeshCustomerCountOfCheckBargashti = value; }

        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerCountOfCheckPasNashode { get; set; } = true;
        [DefaultValue(true)]
        public bool I { get => ShowKholaseGardeshCustomerCountOfCheckPasNashode; set => ShowKholaseGardeshCustomerCountOfCheckPasNashode = value; }

        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerSumOfCheckPasShode { get; set; } = true;
        [DefaultValue(true)]
        public bool J { get => ShowKholaseGardeshCustomerSumOfCheckPasShode; set => ShowKholaseGardeshCustomerSumOfCheckPasShode = value; }

        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerSumOfCheckPasNaShode { get; set; } = true;
        [DefaultValue(true)]
        public bool K { get => ShowKholaseGardeshCustomerSumOfCheckPasNaShode; set => ShowKholaseGardeshCustomerSumOfCheckPasNaShode = value; }

        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerCountOfCheckPasShode { get; set; } = true;
        /// <summary>
        /// K1 breaks the single-letter pattern; it is a separate name over
        /// ShowKholaseGardeshCustomerCountOfCheckPasShode, not an alias of K.
        /// </summary>
        [DefaultValue(true)]
        public bool K1 { get => ShowKholaseGardeshCustomerCountOfCheckPasShode; set => ShowKholaseGardeshCustomerCountOfCheckPasShode = value; }

        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerDateAndLastSell { get; set; } = true;
        [DefaultValue(true)]
        public bool L { get => ShowKholaseGardeshCustomerDateAndLastSell; set => ShowKholaseGardeshCustomerDateAndLastSell = value; }

        /// <summary>
        /// These two flags start false; nothing in this class ties them to the Min and Max values
        /// below.
        /// </summary>
        public bool SegestSellPriceQT { get; set; }
        public bool M { get => SegestSellPriceQT; set => SegestSellPriceQT = value; }

        public bool SegestSellPrice { get; set; }
        public bool N { get => SegestSellPrice; set => SegestSellPrice = value; }

        /// <summary>
        /// Eight Min and Max pairs, numbered 1 to 8 and aliased O through AD; each starts at 0 and
        /// is stored as set, and this class does not relate a Min to its Max.
        /// </summary>
        public decimal Sell1MinSegest { get; set; }
        public decimal O { get => Sell1MinSegest; set => Sell1MinSegest = value; }

        public decimal Sell1MaxSegest { get; set; }
        public decimal P { get => Sell1MaxSegest; set => Sell1MaxSegest = value; }

        public decimal Sell2MinSegest { get; set; }
        public decimal Q { get => Sell2MinSegest; set => Sell2MinSegest = value; }

        public decimal Sell2MaxSegest { get; set; }
        public decimal R { get => Sell2MaxSegest; set => Sell2MaxSegest = value; }

        public decimal Sell3MinSegest { get; set; }
        public decimal S { get => Sell3MinSegest; set => Sell3MinSegest = value; }

        public decimal Sell3MaxSegest { get; set; }
        public decimal T { get => Sell3MaxSegest; set => Sell3MaxSegest = value; }

        public decimal Sell4MinSegest { get; set; }
        public decimal U { get => Sell4MinSegest; set => Sell4MinSegest = value; }

        public decimal Sell4MaxSegest { get; set; }
        public decimal V { get => Sell4MaxSegest; set => Sell4MaxSegest = value; }

        public decimal Sell5MinSegest { get; set; }
        public decimal W { get => Sell5MinSegest; set => Sell5MinSegest = value; }

        public decimal Sell5MaxSegest { get; set; }
        public decimal X { get => Sell5MaxSegest; set => Sell5MaxSegest = value; }

        public decimal Sell6MinSegest { get; set; }
        public decimal Y { get => Sell6MinSegest; set => Sell6MinSegest = value; }

        public decimal Sell6MaxSegest { get; set; }
        public decimal Z { get => Sell6MaxSegest; set => Sell6MaxSegest = value; }

        public decimal Sell7MinSegest { get; set; }
        public decimal AA { get => Sell7MinSegest; set => Sell7MinSegest = value; }

        public decimal Sell7MaxSegest { get; set; }
        public decimal AB { get => Sell7MaxSegest; set => Sell7MaxSegest = value; }

        public decimal Sell8MinSegest { get; set; }
        public decimal AC { get => Sell8MinSegest; set => Sell8MinSegest = value; }

        public decimal Sell8MaxSegest { get; set; }
        public decimal AD { get => Sell8MaxSegest; set => Sell8MaxSegest = value; }

        public double OrderSellDefaultQT { get; set; }
        public double AE { get => OrderSellDefaultQT; set => OrderSellDefaultQT = value; }

        /// <summary>
        /// TaxPercent and AvarezPercent are doubles that start at 0; this class sets no range for
        /// them.
        /// </summary>
        public double TaxPercent { get; set; }
        public double AF { get => TaxPercent; set => TaxPercent = value; }

        /// <summary>
        /// Unlike TafsilLevelSettings, these account Guids have no fallback, so an unset one stays
        /// Guid.Empty.
        /// </summary>
        public Guid TaxHesabTreeGuid { get; set; }
        public Guid AG { get => TaxHesabTreeGuid; set => TaxHesabTreeGuid = value; }

        public double AvarezPercent { get; set; }
        public double AH { get => AvarezPercent; set => AvarezPercent = value; }

        public Guid AvarezHesabTreeGuid { get; set; }
        public Guid AI { get => AvarezHesabTreeGuid; set => AvarezHesabTreeGuid = value; }

        public Guid KerayeHesabTreeGuid { get; set; }
        public Guid AJ { get => KerayeHesabTreeGuid; set => KerayeHesabTreeGuid = value; }
    }

    /// <summary>
    /// Options for totals barcodes; the aliases do not follow declaration order, with C on
    /// ZaribRial and A and B on the two strings.
    /// </summary>
    public class TotalBarcodes
    {
        /// <summary>
        /// ZaribRial starts at 1 through its initializer, and C reads the same value.
        /// </summary>
        [DefaultValue(1)]
        public double ZaribRial { get; set; } = 1;
        [DefaultValue(1)]
        public double C { get => ZaribRial; set => ZaribRial = value; }

        /// <summary>
        /// Format and ControlChar have no initializer, so they start null, unlike the string
        /// properties in UserBarcodeSettings, which start empty.
        /// </summary>
        public string Format { get; set; }
        public string A { get => Format; set => Format = value; }

        public string ControlChar { get; set; }
        public string B { get => ControlChar; set => ControlChar = value; }


        public bool Status { get; set; }
        public bool D { get => Status; set => Status = value; }
    }

    /// <summary>
    /// Code lengths and the fiscal year range for documents; the four lengths default to 2, 3, 5
    /// and 6 in declaration order, and the twins A to D carry matching DefaultValue attributes.
    /// </summary>
    public class SanadSettings
    {
        [DefaultValue((short)2)]
        public short GroupLen { get; set; } = 2;
        [DefaultValue((short)2)]
        public short A { get => GroupLen; set => GroupLen = value; }

        [DefaultValue((short)3)]
        public short KolLen { get; set; } = 3;
        [DefaultValue((short)3)]
        public short B { get => KolLen; set => KolLen = value; }

        [DefaultValue((short)5)]
        public short MoeinLen { get; set; } = 5;
        [DefaultValue((short)5)]
        public short C { get => MoeinLen; set => MoeinLen = value; }

        [DefaultValue((short)6)]
        public short TafsilLen { get; set; } = 6;
        [DefaultValue((short)6)]
        public short D { get => TafsilLen; set => TafsilLen = value; }

        [DefaultValue(true)]
        public bool MoeinNotGroupTafsil { get; set; } = true;
        [DefaultValue(true)]
        public bool E { get => MoeinNotGroupTafsil; set => MoeinNotGroupTafsil = value; }

        /// <summary>
        /// Computed at construction from DateTime.Now. Calendar.MiladiToShamsi converts the date,
        /// its first four characters are taken as the year Y, and Y/01/01 is converted back with
        /// Calendar.ShamsiToMiladi. This relies on the converted text starting with a
        /// four-character year.
        /// </summary>
        public DateTime StartMaliYearDate { get; set; } = Calendar.ShamsiToMiladi(Calendar.MiladiToShamsi(DateTime.Now).Substring(0, 4) + "/01/01");
        /// <summary>
        /// Uses the same year Y as the start, then month 12, with the day that
        /// Calendar.EndDayOfMonth returns for Y (parsed to short through ParseToShort) and month
        /// 12. A value assigned later, for example while loading saved settings, replaces this
        /// default.
        /// </summary>
        public DateTime EndMaliYearDate { get; set; } = Calendar.ShamsiToMiladi(Calendar.MiladiToShamsi(DateTime.Now).Substring(0, 4) + "/12/" + Calendar.EndDayOfMonth(Calendar.MiladiToShamsi(DateTime.Now).Substring(0, 4).ParseToShort(0), 12));
    }
}
