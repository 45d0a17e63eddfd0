/*
 * Per-user barcode options kept as plain properties with short aliases. There are three groups, T1
 * to T3, and a _Sell group, each with Mablagh, Contorol, Barcode and Format values. There are also
 * Vazn, Format, Vahed, Ctrl and Barcode sets numbered 1 to 3. Strings start empty and the Mablagh
 * values start at 1 through their initializers, while the DefaultValue attributes only record that
 * 1.
 */
namespace PacketParser.Settings.Accounting.UserSettings
{
    using System.ComponentModel;

    public class UserBarcodeSettings
    {
        [DefaultValue(1)]
        public int MablaghT1 { get; set; } = 1;
        [DefaultValue(1)]
        public int T { get => MablaghT1; set => MablaghT1 = value; }

        /// <summary>
        /// Every string here starts as an empty string, so a read returns null only if null was
        /// assigned.
        /// </summary>
        public string ContorolT1 { get; set; } = "";
        public string S { get => ContorolT1; set => ContorolT1 = value; }

        public bool BarcodeT1 { get; set; }
        public bool Q { get => BarcodeT1; set => BarcodeT1 = value; }

        public string FormatT1 { get; set; } = "";
        public string R { get => FormatT1; set => FormatT1 = value; }

        [DefaultValue(1)]
        public int MablaghT2 { get; set; } = 1;
        [DefaultValue(1)]
        public int X { get => MablaghT2; set => MablaghT2 = value; }

        public string ContorolT2 { get; set; } = "";
        public string W { get => ContorolT2; set => ContorolT2 = value; }

        public bool BarcodeT2 { get; set; }
        public bool U { get => BarcodeT2; set => BarcodeT2 = value; }

        public string FormatT2 { get; set; } = "";
        public string V { get => FormatT2; set => FormatT2 = value; }

        [DefaultValue(1)]
        public int MablaghT3 { get; set; } = 1;
        [DefaultValue(1)]
        public int AB { get => MablaghT3; set => MablaghT3 = value; }

        public string ContorolT3 { get; set; } = "";
        /// <summary>
        /// A1 is a string alias of ContorolT3, while A2 and A3 serve the _Sell group; the alias
        /// letters do not follow declaration order, so match each alias by the property it wraps.
        /// </summary>
        public string A1 { get => ContorolT3; set => ContorolT3 = value; }

        public bool BarcodeT3 { get; set; }
        public bool Y { get => BarcodeT3; set => BarcodeT3 = value; }

        public string FormatT3 { get; set; } = "";
        public string Z { get => FormatT3; set => FormatT3 = value; }

        public string Vazn1 { get; set; } = "";
        public string H { get => Vazn1; set => Vazn1 = value; }

        public string Vazn2 { get; set; } = "";
        public string I { get => Vazn2; set => Vazn2 = value; }

        public string Vazn3 { get; set; } = "";
        public string J { get => Vazn3; set => Vazn3 = value; }

        public string BarcodeVoiceSTR { get; set; } = "";
        public string D { get => BarcodeVoiceSTR; set => BarcodeVoiceSTR = value; }

        public string Format1 { get; set; } = "";
        public string E { get => Format1; set => Format1 = value; }

        /// <summary>
        /// Vahed1 to Vahed3 have no initializer and start at 0, unlike the Mablagh values.
        /// </summary>
        public int Vahed1 { get; set; }
        public int K { get => Vahed1; set => Vahed1 = value; }

        public int Vahed2 { get; set; }
        public int L { get => Vahed2; set => Vahed2 = value; }

        public int Vahed3 { get; set; }
        public int M { get => Vahed3; set => Vahed3 = value; }

        public string Format2 { get; set; } = "";
        public string F { get => Format2; set => Format2 = value; }

        public string Format3 { get; set; } = "";
        public string G { get => Format3; set => Format3 = value; }

        public string Ctrl1 { get; set; } = "";
        public string N { get => Ctrl1; set => Ctrl1 = value; }

        public string Ctrl2 { get; set; } = "";
        public string O { get => Ctrl2; set => Ctrl2 = value; }

        public string Ctrl3 { get; set; } = "";
        public string P { get => Ctrl3; set => Ctrl3 = value; }

        /// <summary>
        /// The three numbered flags start false, as do BarcodeT1 to BarcodeT3 and BarcodeT_Sell.
        /// </summary>
        public bool Barcode1 { get; set; }
        public bool A { get => Barcode1; set => Barcode1 = value; }

        public bool Barcode2 { get; set; }
        public bool B { get => Barcode2; set => Barcode2 = value; }

        public bool Barcode3 { get; set; }
        public bool C { get => Barcode3; set => Barcode3 = value; }

        /// <summary>
        /// MablaghT_Sell follows the T1 to T3 pattern, with an initializer of 1 and a matching
        /// attribute on its alias A3.
        /// </summary>
        [DefaultValue(1)]
        public int MablaghT_Sell { get; set; } = 1;
        [DefaultValue(1)]
        public int A3 { get => MablaghT_Sell; set => MablaghT_Sell = value; }

        public bool BarcodeT_Sell { get; set; }
        public bool Y1 { get => BarcodeT_Sell; set => BarcodeT_Sell = value;}

        public string FormatT_Sell { get; set; } = "";
        public string Z1 { get => FormatT_Sell; set => FormatT_Sell = value; }

        public string ContorolT_Sell { get; set; } = "";
        public string A2 { get => ContorolT_Sell; set => ContorolT_Sell = value; }
    }
}
