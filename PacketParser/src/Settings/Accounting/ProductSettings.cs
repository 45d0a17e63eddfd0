/*
 * Holds product settings for price levels, captions, grid visibility and window layout, along with
 * the website price choice. Nearly every named property has a short twin (a, b, f, SP1, RT1 and so
 * on) that reads and writes the same storage, so a value set through one name is read back through
 * the other. Captions with a private backing field fall back to a built-in Persian label when
 * empty, while the Resid captions keep whatever is assigned. Sell_Discount turns a price level
 * into one of the eight discount fields, and the PRDSite_DefPrice accessors also make sure
 * WebsitePriceDiscounted is not null.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PacketParser.Settings.Accounting
{
    public class ProductSettings
    {
        public string PRD_MessageNoPrice { get; set; } = "";
        /// <summary>
        /// Pure alias: setting a to "x" sets PRD_MessageNoPrice to "x", and the short members that
        /// follow pair with their neighbouring property in the same way.
        /// </summary>
        public string a { get => PRD_MessageNoPrice; set => PRD_MessageNoPrice = value; }
        public bool PRDSite_JustMojood { get; set; }
        public bool b { get => PRDSite_JustMojood; set => PRDSite_JustMojood = value; }
        /// <summary>
        /// Both list properties over this field share one behaviour. Getters hand out a new List
        /// built by ToList, or null when nothing was stored, so adding to the returned list leaves
        /// the stored one unchanged. Setters keep the caller's list itself, so later edits to that
        /// list do show through.
        /// </summary>
        private List<ProductsSpecialSettings> customListPrdForAndroid;
        /// <summary>
        /// A list assigned through c comes back, as a fresh copy, from CustomListPrdForAndroid,
        /// because both names sit on customListPrdForAndroid.
        /// </summary>
        public List<ProductsSpecialSettings> c { get => customListPrdForAndroid?.ToList(); set => customListPrdForAndroid = value; }
        public List<ProductsSpecialSettings> CustomListPrdForAndroid { get => customListPrdForAndroid?.ToList(); set => customListPrdForAndroid = value; }
        /// <summary>
        /// Same copy-on-read, store-by-reference behaviour as customListPrdForAndroid, shared by d
        /// and CustomList.
        /// </summary>
        private List<ProductsSpecialSettings> customList;
        public List<ProductsSpecialSettings> d { get => customList?.ToList(); set => customList = value; }
        public List<ProductsSpecialSettings> CustomList { get => customList?.ToList(); set => customList = value; }
        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until assigned.
        /// </summary>
        private EnPriceType pRDSite_DefPrice;
        /// <summary>
        /// Besides reading or writing pRDSite_DefPrice, both accessors recreate
        /// WebsitePriceDiscounted when it has been set to null, so after any read or write it is
        /// non-null unless construction threw. Any exception goes to WebErrorLog and is swallowed,
        /// and the getter still returns the field. The DefaultValue attribute only describes a
        /// default; it does not assign one.
        /// </summary>
        [DefaultValue(EnPriceType.Default)]
        public EnPriceType PRDSite_DefPrice { get { try { if (WebsitePriceDiscounted == null) { WebsitePriceDiscounted = new WebsitePriceDiscount(); } } catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }  return this.pRDSite_DefPrice; } set { try { this.pRDSite_DefPrice = value; if (WebsitePriceDiscounted == null) { WebsitePriceDiscounted = new WebsitePriceDiscount(); } } catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); } } }
        [DefaultValue(EnPriceType.Default)]
        public EnPriceType e { get => PRDSite_DefPrice; set => PRDSite_DefPrice = value; }
        /// <summary>
        /// Eight per-level discount fields, each starting at 1; Sell_Discount picks among them by
        /// price level.
        /// </summary>
        [DefaultValue(1)]
        public float Sell_Discount_1 { get; set; } = 1;
        [DefaultValue(1)]
        public float f { get => Sell_Discount_1; set => Sell_Discount_1 = value; }

        [DefaultValue(1)]
        public float Sell_Discount_2 { get; set; } = 1;
        [DefaultValue(1)]
        public float g { get => Sell_Discount_2; set => Sell_Discount_2 = value; }
        [DefaultValue(1)]
        public float Sell_Discount_3 { get; set; } = 1;
        [DefaultValue(1)]
        public float h { get => Sell_Discount_3; set => Sell_Discount_3 = value; }
        [DefaultValue(1)]
        public float Sell_Discount_4 { get; set; } = 1;
        [DefaultValue(1)]
        public float i { get => Sell_Discount_4; set => Sell_Discount_4 = value; }
        [DefaultValue(1)]
        public float Sell_Discount_5 { get; set; } = 1;
        [DefaultValue(1)]
        public float j { get => Sell_Discount_5; set => Sell_Discount_5 = value; }
        [DefaultValue(1)]
        public float Sell_Discount_6 { get; set; } = 1;
        [DefaultValue(1)]
        public float k { get => Sell_Discount_6; set => Sell_Discount_6 = value; }
        [DefaultValue(1)]
        public float Sell_Discount_7 { get; set; } = 1;
        [DefaultValue(1)]
        public float l { get => Sell_Discount_7; set => Sell_Discount_7 = value; }
        [DefaultValue(1)]
        public float Sell_Discount_8 { get; set; } = 1;
        [DefaultValue(1)]
        public float m { get => Sell_Discount_8; set => Sell_Discount_8 = value; }

        /// <summary>
        /// Each TechnicalInfoNName getter substitutes a fixed Persian caption when the stored value
        /// is null or empty, so assigning "" through n reads back as that caption and never as an
        /// empty string. The setter stores the raw value, so the field itself may still be null.
        /// </summary>
        private string technicalInfo1Name;
        public string TechnicalInfo1Name { get => string.IsNullOrEmpty(this.technicalInfo1Name) ? ("مشخصه فنی یک") : this.technicalInfo1Name; set => this.technicalInfo1Name = value; }
        public string n { get => TechnicalInfo1Name; set => TechnicalInfo1Name = value; }

        private string technicalInfo2Name;
        public string TechnicalInfo2Name { get => string.IsNullOrEmpty(this.technicalInfo2Name) ? ("مشخصه فنی دو") : this.technicalInfo2Name; set => this.technicalInfo2Name = value; }
        public string o { get => TechnicalInfo2Name; set => TechnicalInfo2Name = value; }

        private string technicalInfo3Name;
        public string TechnicalInfo3Name { get => string.IsNullOrEmpty(this.technicalInfo3Name) ? ("مشخصه فنی سه") : this.technicalInfo3Name; set => this.technicalInfo3Name = value; }
        public string p { get => TechnicalInfo3Name; set => TechnicalInfo3Name = value; }

        private string technicalInfo4Name;
        public string TechnicalInfo4Name { get => string.IsNullOrEmpty(this.technicalInfo4Name) ? ("مشخصه فنی چهار") : this.technicalInfo4Name; set => this.technicalInfo4Name = value; }
        public string q { get => TechnicalInfo4Name; set => TechnicalInfo4Name = value; }

        private string technicalInfo5Name;
        public string TechnicalInfo5Name { get => string.IsNullOrEmpty(this.technicalInfo5Name) ? ("مشخصه فنی پنج") : this.technicalInfo5Name; set => this.technicalInfo5Name = value; }
        public string r { get => TechnicalInfo5Name; set => TechnicalInfo5Name = value; }

        private string technicalInfo6Name;
        public string TechnicalInfo6Name { get => string.IsNullOrEmpty(this.technicalInfo6Name) ? ("مشخصه فنی شش") : this.technicalInfo6Name; set => this.technicalInfo6Name = value; }
        public string s { get => TechnicalInfo6Name; set => TechnicalInfo6Name = value; }

        private string technicalInfo7Name;
        public string TechnicalInfo7Name { get => string.IsNullOrEmpty(this.technicalInfo7Name) ? ("مشخصه فنی هفت") : this.technicalInfo7Name; set => this.technicalInfo7Name = value; }
        public string t { get => TechnicalInfo7Name; set => TechnicalInfo7Name = value; }

        private string technicalInfo8Name;
        public string TechnicalInfo8Name { get => string.IsNullOrEmpty(this.technicalInfo8Name) ? ("مشخصه فنی هشت") : this.technicalInfo8Name; set => this.technicalInfo8Name = value; }
        public string u { get => TechnicalInfo8Name; set => TechnicalInfo8Name = value; }
        /// <summary>
        /// The Sell and Buy level captions use the same fallback rule, so Sell1Name through
        /// Sell8Name and Buy1Name through Buy3Name never read back empty.
        /// </summary>
        private string sell1Name;
        public string Sell1Name { get => string.IsNullOrEmpty(this.sell1Name) ? ("خرده فروشي") : this.sell1Name; set => this.sell1Name = value; }
        public string v { get => Sell1Name; set => Sell1Name = value; }

        private string sell2Name;
        public string Sell2Name { get => string.IsNullOrEmpty(this.sell2Name) ? ("جزيي") : this.sell2Name; set => this.sell2Name = value; }
        public string w { get => Sell2Name; set => Sell2Name = value; }


        private string sell3Name;
        public string Sell3Name { get => string.IsNullOrEmpty(this.sell3Name) ? ("كلي") : this.sell3Name; set => this.sell3Name = value; }
        public string x { get => Sell3Name; set => Sell3Name = value; }

        private string sell4Name;
        public string Sell4Name { get => string.IsNullOrEmpty(this.sell4Name) ? ("همكار درجه1") : this.sell4Name; set => this.sell4Name = value; }
        public string y { get => Sell4Name; set => Sell4Name = value; }

        private string sell5Name;
        public string Sell5Name { get => string.IsNullOrEmpty(this.sell5Name) ? ("همكار درجه2") : this.sell5Name; set => this.sell5Name = value; }
        public string z { get => Sell5Name; set => Sell5Name = value; }

        private string sell6Name;
        public string Sell6Name { get => string.IsNullOrEmpty(this.sell6Name) ? ("همكار درجه3") : this.sell6Name; set => this.sell6Name = value; }
        public string S6 { get => Sell6Name; set => Sell6Name = value; }

        private string sell7Name;
        public string Sell7Name { get => string.IsNullOrEmpty(this.sell7Name) ? ("فصلي") : this.sell7Name; set => this.sell7Name = value; }
        public string S7 { get => Sell7Name; set => Sell7Name = value; }

        private string sell8Name;
        public string Sell8Name { get => string.IsNullOrEmpty(this.sell8Name) ? ("نمايشگاه") : this.sell8Name; set => this.sell8Name = value; }
        public string S8 { get => Sell8Name; set => Sell8Name = value; }

        private string buy1Name;
        public string Buy1Name { get => string.IsNullOrEmpty(this.buy1Name) ? ("نقدي") : this.buy1Name; set => this.buy1Name = value; }
        public string B1 { get => Buy1Name; set => Buy1Name = value; }

        private string buy2Name;
        public string Buy2Name { get => string.IsNullOrEmpty(this.buy2Name) ? ("يك ماهه") : this.buy2Name; set => this.buy2Name = value; }
        public string B2 { get => Buy2Name; set => Buy2Name = value; }

        private string buy3Name;
        public string Buy3Name { get => string.IsNullOrEmpty(this.buy3Name) ? ("سه ماهه") : this.buy3Name; set => this.buy3Name = value; }
        public string B3 { get => Buy3Name; set => Buy3Name = value; }

        /// <summary>
        /// Each ProductSettings starts with its own BarCodeSettings instance. Unlike the list
        /// properties, BarcodeSettings and B4 return the stored object itself, so changes made
        /// through either name are seen by both.
        /// </summary>
        public BarCodeSettings BarcodeSettings { get; set; } = new BarCodeSettings();
        public BarCodeSettings B4 { get => BarcodeSettings; set => BarcodeSettings = value; }
        /// <summary>
        /// Follows the same empty-to-default rule as the captions above.
        /// </summary>
        private string serial_caption;
        public string Serial_Caption { get => string.IsNullOrEmpty(this.serial_caption) ? ("سریال") : this.serial_caption; set => this.serial_caption = value; }
        public string S1 { get => Serial_Caption; set => Serial_Caption = value; }

        /// <summary>
        /// Maps a price level to its discount field: Sell2 to Sell8 return their own field, and
        /// every other value, Sell1 and Default included, falls through to Sell_Discount_1. For
        /// example, Sell_Discount(EnPriceType.Sell5) returns Sell_Discount_5, which is 1 until
        /// changed.
        /// </summary>
        public float Sell_Discount(EnPriceType level)
        {
            // The PerfMonitor is disposed on every exit, including the returns inside the switch
            // and the one in the catch.
            using (PerfMonitor p = new PerfMonitor(nameof(Sell_Discount)))
            {
                // If anything inside throws, the exception goes to WebErrorLog and the method
                // returns 0 rather than any level's factor, so callers get 0 instead of an
                // exception.
                try
                {


                    switch (level)
                    {
                        case EnPriceType.Sell2:
                            return this.Sell_Discount_2;
                        case EnPriceType.Sell3:
                            return this.Sell_Discount_3;
                        case EnPriceType.Sell4:
                            return this.Sell_Discount_4;
                        case EnPriceType.Sell5:
                            return this.Sell_Discount_5;
                        case EnPriceType.Sell6:
                            return this.Sell_Discount_6;
                        case EnPriceType.Sell7:
                            return this.Sell_Discount_7;
                        case EnPriceType.Sell8:
                            return this.Sell_Discount_8;
                        // Reached for Sell1, Default and any level not named in the cases above.
                        default:
                            return this.Sell_Discount_1;
                    }
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return default; }
            }
        }
        /// <summary>
        /// Grid visibility per sell level: levels 1 and 2 start as true and levels 3 to 8 start as
        /// false, as do both factor flags that follow.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool Sell1PRDGrid { get; set; } = true;
        [DefaultValue(true)]
        public bool SP1 { get => Sell1PRDGrid; set => Sell1PRDGrid = value; }
        [System.ComponentModel.DefaultValue(true)]
        public bool Sell2PRDGrid { get; set; } = true;
        [DefaultValue(true)]
        public bool SP2 { get => Sell2PRDGrid; set => Sell2PRDGrid = value; }
        public bool Sell3PRDGrid { get; set; }
        public bool SP3 { get => Sell3PRDGrid; set => Sell3PRDGrid = value; }
        public bool Sell4PRDGrid { get; set; }
        public bool SP4 { get => Sell4PRDGrid; set => Sell4PRDGrid = value; }
        public bool Sell5PRDGrid { get; set; }
        public bool SP5 { get => Sell5PRDGrid; set => Sell5PRDGrid = value; }
        public bool Sell6PRDGrid { get; set; }
        public bool SP6 { get => Sell6PRDGrid; set => Sell6PRDGrid = value; }
        public bool Sell7PRDGrid { get; set; }
        public bool SP7 { get => Sell7PRDGrid; set => Sell7PRDGrid = value; }
        public bool Sell8PRDGrid { get; set; }
        public bool SP8 { get => Sell8PRDGrid; set => Sell8PRDGrid = value; }
        public bool Sell1PRDFactor { get; set; }
        public bool SF1 { get => Sell1PRDFactor; set => Sell1PRDFactor = value; }
        public bool Sell2PRDFactor { get; set; }
        public bool SF2 { get => Sell2PRDFactor; set => Sell2PRDFactor = value; }
        /// <summary>
        /// Same split as the PRDGrid flags: the first two Anbar grid levels start true and the rest
        /// false.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool Sell1AnbarGrid { get; set; } = true;
        [DefaultValue(true)]
        public bool SA1 { get => Sell1AnbarGrid; set => Sell1AnbarGrid = value; }
        [System.ComponentModel.DefaultValue(true)]
        public bool Sell2AnbarGrid { get; set; } = true;
        [DefaultValue(true)]
        public bool SA2 { get => Sell2AnbarGrid; set => Sell2AnbarGrid = value; }
        public bool Sell3AnbarGrid { get; set; }
        public bool SA3 { get => Sell3AnbarGrid; set => Sell3AnbarGrid = value; }
        public bool Sell4AnbarGrid { get; set; }
        public bool SA4 { get => Sell4AnbarGrid; set => Sell4AnbarGrid = value; }
        public bool Sell5AnbarGrid { get; set; }
        public bool SA5 { get => Sell5AnbarGrid; set => Sell5AnbarGrid = value; }
        public bool Sell6AnbarGrid { get; set; }
        public bool SA6 { get => Sell6AnbarGrid; set => Sell6AnbarGrid = value; }
        public bool Sell7AnbarGrid { get; set; }
        public bool SA7 { get => Sell7AnbarGrid; set => Sell7AnbarGrid = value; }
        public bool Sell8AnbarGrid { get; set; }
        public bool SA8 { get => Sell8AnbarGrid; set => Sell8AnbarGrid = value; }
        /// <summary>
        /// These Buy, T, TS and Pic flags, like PRDCode, AutoSellAfterBuy and ChandVahedi further
        /// down, have no initializer and so start as false.
        /// </summary>
        public bool Buy1ShowPRDGrid { get; set; }
        public bool BS1 { get => Buy1ShowPRDGrid; set => Buy1ShowPRDGrid = value; }
        public bool Buy2ShowPRDGrid { get; set; }
        public bool BS2 { get => Buy2ShowPRDGrid; set => Buy2ShowPRDGrid = value; }
        public bool Buy3ShowPRDGrid { get; set; }
        public bool BS3 { get => Buy3ShowPRDGrid; set => Buy3ShowPRDGrid = value; }
        public bool T1Enable { get; set; }
        public bool T1 { get => T1Enable; set => T1Enable = value; }
        public bool T2Enable { get; set; }
        public bool T2 { get => T2Enable; set => T2Enable = value; }
        public bool T3Enable { get; set; }
        public bool T3 { get => T3Enable; set => T3Enable = value; }
        public bool T4Enable { get; set; }
        public bool T4 { get => T4Enable; set => T4Enable = value; }
        public bool T5Enable { get; set; }
        public bool T5 { get => T5Enable; set => T5Enable = value; }
        public bool T6Enable { get; set; }
        public bool T6 { get => T6Enable; set => T6Enable = value; }
        public bool T7Enable { get; set; }
        public bool T7 { get => T7Enable; set => T7Enable = value; }
        public bool T8Enable { get; set; }
        public bool T8 { get => T8Enable; set => T8Enable = value; }
        public bool TSEnable { get; set; }
        public bool TE { get => TSEnable; set => TSEnable = value; }
        public bool TSShow { get; set; }
        public bool TSS { get => TSShow; set => TSShow = value; }
        public bool TSAutoTakmil { get; set; }
        public bool TSA { get => TSAutoTakmil; set => TSAutoTakmil = value; }
        public bool PicEnable { get; set; }
        public bool PE { get => PicEnable; set => PicEnable = value; }
        /// <summary>
        /// FullScreen starts true. ProductsMainW by ProductsMainH start at 800 by 600 and are
        /// stored as short, so values above 32767 cannot be held.
        /// </summary>
        [DefaultValue(true)]
        public bool FullScreen { get; set; } = true;
        [DefaultValue(true)]
        public bool FS { get => FullScreen; set => FullScreen = value; }
        [DefaultValue((short)(800))]
        public short ProductsMainW { get; set; } = 800;
        [DefaultValue((short)(800))]
        public short PMW { get => ProductsMainW; set => ProductsMainW = value; }
        [DefaultValue((short)(600))]
        public short ProductsMainH { get; set; } = 600;
        [DefaultValue((short)(600))]
        public short PMH { get => ProductsMainH; set => ProductsMainH = value; }
        public bool PRDCode { get; set; }
        public bool PRC { get => PRDCode; set => PRDCode = value; }
        public bool AutoSellAfterBuy { get; set; }
        public bool ASA { get => AutoSellAfterBuy; set => AutoSellAfterBuy = value; }
        public bool ChandVahedi { get; set; }
        public bool CV { get => ChandVahedi; set => ChandVahedi = value; }
        /// <summary>
        /// Has no initializer and starts at 0.
        /// </summary>
        public int ProductsMainTop { get; set; }
        public int PMT { get => ProductsMainTop; set => ProductsMainTop = value; }
        /// <summary>
        /// Unlike the fallback captions above, the Resid names are plain auto-properties: assigning
        /// "" or null through ResidT1Name or RT1 is kept and read back as is, and only a fresh
        /// instance carries the initial Persian text.
        /// </summary>
        [DefaultValue("مدل")]
        public string ResidT1Name { get; set; } = "مدل";
        [DefaultValue("مدل")]
        public string RT1 { get => ResidT1Name; set => ResidT1Name = value; }
        [DefaultValue("رنگ")]
        public string ResidT2Name { get; set; } = "رنگ";
        [DefaultValue("رنگ")]
        public string RT2 { get => ResidT2Name; set => ResidT2Name = value; }
        [DefaultValue("سریال")]
        public string ResidT3Name { get; set; } = "سریال";
        [DefaultValue("سریال")]
        public string RT3 { get => ResidT3Name; set => ResidT3Name = value; }
        [DefaultValue("معایب")]
        public string ResidT4Name { get; set; } = "معایب";
        [DefaultValue("معایب")]
        public string RT4 { get => ResidT4Name; set => ResidT4Name = value; }
        [DefaultValue("درخواست ها")]
        public string ResidT5Name { get; set; } = "درخواست ها";
        [DefaultValue("درخواست ها")]
        public string RT5 { get => ResidT5Name; set => ResidT5Name = value; }

        /// <summary>
        /// Created with every instance; if later set to null, it is recreated the next time
        /// PRDSite_DefPrice or e is read or written.
        /// </summary>
        public WebsitePriceDiscount WebsitePriceDiscounted { get; set; } = new WebsitePriceDiscount();

    }
    /// <summary>
    /// Bundles the website price level, an IsDiscounted flag that starts true and a RoundedPrice
    /// that starts at 250.
    /// </summary>
    public class WebsitePriceDiscount
    {
        private EnPriceType type = EnPriceType.Sell1;
        /// <summary>
        /// The getter turns Default into Sell1 and writes that back into the field. The setter
        /// accepts Default, but the next read returns Sell1, e.g. Type = EnPriceType.Default
        /// followed by a read yields Sell1 and leaves the field holding Sell1.
        /// </summary>
        public EnPriceType Type
        {
            get
            {
                if (this.type == EnPriceType.Default)
                {
                    this.type = EnPriceType.Sell1;
                }

                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        [DefaultValue(true)]
        public bool IsDiscounted { get; set; } = true;
        /// <summary>
        /// A decimal starting at 250 that, unlike IsDiscounted, carries no DefaultValue attribute.
        /// </summary>
        public decimal RoundedPrice { get; set; } = 250;
    }
}
