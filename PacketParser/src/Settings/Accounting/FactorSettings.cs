/*
 * Holds invoice-related options as plain properties, each set by its initializer so that a new
 * object already carries its starting values. Every named option except PrdTekrari is paired with
 * a short-named property whose getter and setter go straight to it. Both names therefore read and
 * write one value, and changing either one changes the other. Nothing here checks ranges or reacts
 * to a change; any meaning comes from the code that reads these values.
 */
using System.ComponentModel;
using PacketParser.Entities;

namespace PacketParser.Settings.Accounting
{
    public class FactorSettings
    {
        /// <summary>
        /// This DefaultValue restates the Cancel initializer of Sell_LowerThanBahayeTamamShodeh; A
        /// stores nothing of its own.
        /// </summary>
        [DefaultValue(ReturnedState.Cancel)]
        public ReturnedState A
        {
            get { return Sell_LowerThanBahayeTamamShodeh; }
            set { Sell_LowerThanBahayeTamamShodeh = value; }
        }
        public ReturnedState Sell_LowerThanBahayeTamamShodeh { get; set; } = ReturnedState.Cancel;
        public bool ShowBuyHazine { get; set; }

        public bool B
        {
            get { return ShowBuyHazine; }
            set { ShowBuyHazine = value; }
        }

        public bool DefSell_Resturan { get; set; }

        public bool C
        {
            get { return DefSell_Resturan; }
            set { DefSell_Resturan = value; }
        }

        /// <summary>
        /// This starts true, unlike the bool options above it, which start false as the type
        /// default.
        /// </summary>
        public bool Sell_Resturan_ReceptionNaghdForm { get; set; } = true;

        /// <summary>
        /// DefaultValue(true) sits on D, while the property it forwards to has only its
        /// initializer; both give true.
        /// </summary>
        [DefaultValue(true)]
        public bool D
        {
            get { return Sell_Resturan_ReceptionNaghdForm; }
            set { Sell_Resturan_ReceptionNaghdForm = value; }
        }

        public bool Sell_Resturan_ShowMaliatCol { get; set; }

        public bool E
        {
            get { return Sell_Resturan_ShowMaliatCol; }
            set { Sell_Resturan_ShowMaliatCol = value; }
        }

        /// <summary>
        /// This is stored apart from Sell_LowerThanBahayeTamamShodeh, so setting one leaves the
        /// other unchanged; both start at Cancel.
        /// </summary>
        [DefaultValue(ReturnedState.Cancel)]
        public ReturnedState Sell_LowerThanBahayeTamamShodeh_Med { get; set; } = ReturnedState.Cancel;

        [DefaultValue(ReturnedState.Cancel)]
        public ReturnedState M
        {
            get { return Sell_LowerThanBahayeTamamShodeh_Med; }
            set { Sell_LowerThanBahayeTamamShodeh_Med = value; }
        }

        public bool Show_BazaryabForm { get; set; }

        public bool F
        {
            get { return Show_BazaryabForm; }
            set { Show_BazaryabForm = value; }
        }

        public bool Enable_BazaryabZarib { get; set; }

        public bool G
        {
            get { return Enable_BazaryabZarib; }
            set { Enable_BazaryabZarib = value; }
        }

        public bool NewFactorAfterSave { get; set; }

        public bool H
        {
            get { return NewFactorAfterSave; }
            set { NewFactorAfterSave = value; }
        }

        public bool NewSerial { get; set; }

        public bool O
        {
            get { return NewSerial; }
            set { NewSerial = value; }
        }

        /// <summary>
        /// PrdTekrari is the only option here with no short-named counterpart, so code can reach it
        /// only by this name.
        /// </summary>
        public ReturnedState PrdTekrari { get; set; } = ReturnedState.Cancel;
        public bool PRDJozee { get; set; }

        public bool J
        {
            get { return PRDJozee; }
            set { PRDJozee = value; }
        }

        public bool ShowTasviyeForm { get; set; }

        public bool P
        {
            get { return ShowTasviyeForm; }
            set { ShowTasviyeForm = value; }
        }

        public bool ViewBankNumber { get; set; }

        public bool L
        {
            get { return ViewBankNumber; }
            set { ViewBankNumber = value; }
        }

        /// <summary>
        /// Another option that starts true through its initializer alone.
        /// </summary>
        public bool FactorFotroshgahiShowKala { get; set; } = true;

        public bool Q
        {
            get { return FactorFotroshgahiShowKala; }
            set { FactorFotroshgahiShowKala = value; }
        }

        public bool FactorFotroshgahiSearchCust { get; set; }

        public bool R
        {
            get { return FactorFotroshgahiSearchCust; }
            set { FactorFotroshgahiSearchCust = value; }
        }

        /// <summary>
        /// KasreRial and AddHazine are decimals that start at zero; nothing here limits their sign
        /// or size.
        /// </summary>
        public decimal KasreRial { get; set; }

        public decimal S
        {
            get { return KasreRial; }
            set { KasreRial = value; }
        }

        public decimal AddHazine { get; set; }

        public decimal T
        {
            get { return AddHazine; }
            set { AddHazine = value; }
        }

        /// <summary>
        /// KasrRialAuto and AddHazineAuto are separate flags from the decimal amounts and start
        /// false.
        /// </summary>
        public bool KasrRialAuto { get; set; }

        public bool U
        {
            get { return KasrRialAuto; }
            set { KasrRialAuto = value; }
        }

        public bool AddHazineAuto { get; set; }

        public bool V
        {
            get { return AddHazineAuto; }
            set { AddHazineAuto = value; }
        }

        public bool Tasviye { get; set; }

        public bool W
        {
            get { return Tasviye; }
            set { Tasviye = value; }
        }

        /// <summary>
        /// Every int option from here on repeats one number in its initializer and in DefaultValue
        /// on both names. For example, TasviyeDay and X both declare 10, so the value after
        /// construction equals the declared default.
        /// </summary>
        [DefaultValue(10)]
        public int TasviyeDay { get; set; } = 10;

        [DefaultValue(10)]
        public int X
        {
            get { return TasviyeDay; }
            set { TasviyeDay = value; }
        }

        /// <summary>
        /// TasviyeYadavari and Y both start at 3.
        /// </summary>
        [DefaultValue(3)]
        public int TasviyeYadavari { get; set; } = 3;

        [DefaultValue(3)]
        public int Y
        {
            get { return TasviyeYadavari; }
            set { TasviyeYadavari = value; }
        }

        [DefaultValue(1)]
        public int SellType { get; set; } = 1;

        [DefaultValue(1)]
        public int Z
        {
            get { return SellType; }
            set { SellType = value; }
        }

        public bool Res_Enable { get; set; }

        public bool AA
        {
            get { return Res_Enable; }
            set { Res_Enable = value; }
        }

        /// <summary>
        /// The three Res_String titles start as fixed Persian strings, repeated in DefaultValue on
        /// both names. Null or any other text can be assigned, because nothing here checks the
        /// value.
        /// </summary>
        [DefaultValue("پیک")]
        public string Res_String1Title { get; set; } = "پیک";

        [DefaultValue("پیک")]
        public string AB
        {
            get { return Res_String1Title; }
            set { Res_String1Title = value; }
        }

        [DefaultValue("سالن")]
        public string Res_String2Title { get; set; } = "سالن";

        [DefaultValue("سالن")]
        public string AC
        {
            get { return Res_String2Title; }
            set { Res_String2Title = value; }
        }

        [DefaultValue("بیرون")]
        public string Res_String3Title { get; set; } = "بیرون";

        [DefaultValue("بیرون")]
        public string AD
        {
            get { return Res_String3Title; }
            set { Res_String3Title = value; }
        }

        /// <summary>
        /// Res_Tajmi starts true, and both names declare that default.
        /// </summary>
        [DefaultValue(true)]
        public bool Res_Tajmi { get; set; } = true;

        [DefaultValue(true)]
        public bool AE
        {
            get { return Res_Tajmi; }
            set { Res_Tajmi = value; }
        }

        /// <summary>
        /// PRDWidth starts at 400; nothing here keeps it positive.
        /// </summary>
        [DefaultValue(400)]
        public int PRDWidth { get; set; } = 400;

        [DefaultValue(400)]
        public int AF
        {
            get { return PRDWidth; }
            set { PRDWidth = value; }
        }

        [DefaultValue(1)]
        public int ReceptionDef { get; set; } = 1;

        [DefaultValue(1)]
        public int AG
        {
            get { return ReceptionDef; }
            set { ReceptionDef = value; }
        }

        public bool BackSell2Sell { get; set; }

        public bool AH
        {
            get { return BackSell2Sell; }
            set { BackSell2Sell = value; }
        }

        /// <summary>
        /// LotteryEnable is a plain flag; LotteryPrice and LotteryReward below keep their -1 start
        /// whatever this flag holds.
        /// </summary>
        public bool LotteryEnable { get; set; }

        public bool AI
        {
            get { return LotteryEnable; }
            set { LotteryEnable = value; }
        }

        /// <summary>
        /// A decimal cannot be an attribute argument, so DefaultValue takes the type and the text
        /// "-1" and converts them, matching the -1 initializer.
        /// </summary>
        [DefaultValue(typeof(decimal), "-1")]
        public decimal LotteryPrice { get; set; } = -1;

        [DefaultValue(typeof(decimal), "-1")]
        public decimal AJ
        {
            get { return LotteryPrice; }
            set { LotteryPrice = value; }
        }

        /// <summary>
        /// LotteryReward uses the same -1 start and the same attribute form as LotteryPrice.
        /// </summary>
        [DefaultValue(typeof(decimal), "-1")]
        public decimal LotteryReward { get; set; } = -1;

        [DefaultValue(typeof(decimal), "-1")]
        public decimal AK
        {
            get { return LotteryReward; }
            set { LotteryReward = value; }
        }

        public bool LotteryRound { get; set; }

        public bool AL
        {
            get { return LotteryRound; }
            set { LotteryRound = value; }
        }

        /// <summary>
        /// The visibility flags from here on start false, apart from PicMojodi, which starts true.
        /// </summary>
        public bool SayerVisible { get; set; }

        public bool AM
        {
            get { return SayerVisible; }
            set { SayerVisible = value; }
        }

        public bool BazaryabVisible { get; set; }

        public bool AN
        {
            get { return BazaryabVisible; }
            set { BazaryabVisible = value; }
        }

        public bool DiscountVisible { get; set; }

        public bool AO
        {
            get { return DiscountVisible; }
            set { DiscountVisible = value; }
        }

        [DefaultValue(true)]
        public bool PicMojodi { get; set; } = true;

        [DefaultValue(true)]
        public bool AP
        {
            get { return PicMojodi; }
            set { PicMojodi = value; }
        }

        public bool Bazaryab2Visible { get; set; }

        public bool AQ
        {
            get { return Bazaryab2Visible; }
            set { Bazaryab2Visible = value; }
        }

        public bool MaliatVisible { get; set; }

        public bool AR
        {
            get { return MaliatVisible; }
            set { MaliatVisible = value; }
        }

        /// <summary>
        /// Service and Product both start true and are independent flags; nothing here prevents
        /// both from being set false.
        /// </summary>
        [DefaultValue(true)]
        public bool Service { get; set; } = true;

        [DefaultValue(true)]
        public bool AS
        {
            get { return Service; }
            set { Service = value; }
        }

        [DefaultValue(true)]
        public bool Product { get; set; } = true;

        [DefaultValue(true)]
        public bool AT
        {
            get { return Product; }
            set { Product = value; }
        }

        /// <summary>
        /// Percent is a double that starts at 1, and no bounds are applied to it.
        /// </summary>
        [DefaultValue(1)]
        public double Percent { get; set; } = 1;

        [DefaultValue(1)]
        public double AU
        {
            get { return Percent; }
            set { Percent = value; }
        }
    }
}
