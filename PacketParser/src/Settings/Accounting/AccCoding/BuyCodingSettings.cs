/*
 * Holds default account codings for the Buy side: an integer code and a Guid for each Moein and
 * Tafsil account on the debit product, credit discount, debit keraye, debit tax and debit avarez
 * lines, plus tax and avarez percentages. Each Guid getter treats Guid.Empty as unset and then
 * copies the matching CLSMoein or CLSTafsil default from ParentDefaults into its field, so the
 * default is read once and then kept. A set value is kept unless it is Guid.Empty. Integer codes
 * and Guids are independent, so keeping them in step is up to the caller.
 */
using PacketParser.DefaultsCoding;
using System;

namespace PacketParser.Settings.Accounting.AccCoding
{
    public class BuyCodingSettings
    {
        /// <summary>
        /// Default code 17 pairs with CLSMoein17 below; each Guid default in this class uses the
        /// same number as its integer code.
        /// </summary>
        public int Debit_Moein_Product { get; set; } = 17;
        private Guid debit_MoeinGuid_Product = Guid.Empty;
        public Guid Debit_MoeinGuid_Product
        {
            get
            {
                // A Guid.Empty field, either never set or set to Empty, triggers the copy from
                // ParentDefaults.
                if (debit_MoeinGuid_Product == Guid.Empty)
                {
                    debit_MoeinGuid_Product = ParentDefaults.MoeinCoding.CLSMoein17;
                }
                return debit_MoeinGuid_Product;
            }
            set { debit_MoeinGuid_Product = value; }
        }
        public int Debit_Tafsil_Product { get; set; } = 29768;

        private Guid debit_TafsilGuid_Product = Guid.Empty;
        public Guid Debit_TafsilGuid_Product
        {
            get
            {
                if (debit_TafsilGuid_Product == Guid.Empty)
                {
                    debit_TafsilGuid_Product = ParentDefaults.TafsilCoding.CLSTafsil29768;
                }
                return debit_TafsilGuid_Product;
            }
            set { debit_TafsilGuid_Product = value; }
        }
        /// <summary>
        /// Discount sits on the credit side; product, keraye, tax and avarez are on the debit side.
        /// </summary>
        public int Credit_Moein_Discount { get; set; } = 21;
        private Guid credit_MoeinGuid_Discount = Guid.Empty;
        public Guid Credit_MoeinGuid_Discount
        {
            get
            {
                if (credit_MoeinGuid_Discount == Guid.Empty)
                {
                    credit_MoeinGuid_Discount = ParentDefaults.MoeinCoding.CLSMoein21;
                }
                return credit_MoeinGuid_Discount;
            }
            set { credit_MoeinGuid_Discount = value; }
        }
        public int Credit_Tafsil_Discount { get; set; } = 29774;
        private Guid credit_TafsilGuid_Discount = Guid.Empty;
        public Guid Credit_TafsilGuid_Discount
        {
            get
            {
                if (credit_TafsilGuid_Discount == Guid.Empty)
                {
                    credit_TafsilGuid_Discount = ParentDefaults.TafsilCoding.CLSTafsil29774;
                }
                return credit_TafsilGuid_Discount;
            }
            set { credit_TafsilGuid_Discount = value; }
        }
        /// <summary>
        /// Keraye has a full Moein and Tafsil pair here, 31 and 29771.
        /// </summary>
        public int Debit_Moein_Keraye { get; set; } = 31;
        private Guid debit_MoeinGuid_Keraye = Guid.Empty;
        public Guid Debit_MoeinGuid_Keraye
        {
            get
            {
                if (debit_MoeinGuid_Keraye == Guid.Empty)
                {
                    debit_MoeinGuid_Keraye = ParentDefaults.MoeinCoding.CLSMoein31;
                }
                return debit_MoeinGuid_Keraye;
            }
            set { debit_MoeinGuid_Keraye = value; }

        }
        public int Debit_Tafsil_Keraye { get; set; } = 29771;

        private Guid debit_TafsilGuid_Keraye = Guid.Empty;
        public Guid Debit_TafsilGuid_Keraye
        {
            get
            {
                if (debit_TafsilGuid_Keraye == Guid.Empty)
                {
                    debit_TafsilGuid_Keraye = ParentDefaults.TafsilCoding.CLSTafsil29771;
                }
                return debit_TafsilGuid_Keraye;
            }
            set { debit_TafsilGuid_Keraye = value; }
        }
        /// <summary>
        /// Tax and avarez defaults (49 and 29773, 29843 and 29772) are the same values that
        /// BackSellCodingSettings uses.
        /// </summary>
        public int Debit_Moein_Tax { get; set; } = 49;
        private Guid debit_MoeinGuid_Tax = Guid.Empty;
        public Guid Debit_MoeinGuid_Tax
        {
            get
            {
                if (debit_MoeinGuid_Tax == Guid.Empty)
                {
                    debit_MoeinGuid_Tax = ParentDefaults.MoeinCoding.CLSMoein49;
                }
                return debit_MoeinGuid_Tax;
            }
            set { debit_MoeinGuid_Tax = value; }
        }
        public int Debit_Tafsil_Tax { get; set; } = 29773;
        private Guid debit_TafsilGuid_Tax = Guid.Empty;
        public Guid Debit_TafsilGuid_Tax
        {
            get
            {
                if (debit_TafsilGuid_Tax == Guid.Empty)
                {
                    debit_TafsilGuid_Tax = ParentDefaults.TafsilCoding.CLSTafsil29773;
                }
                return debit_TafsilGuid_Tax;
            }
            set { debit_TafsilGuid_Tax = value; }
        }
        public int Debit_Moein_Avarez { get; set; } = 29843;
        private Guid debit_MoeinGuid_Avarez = Guid.Empty;
        public Guid Debit_MoeinGuid_Avarez
        {
            get
            {
                if (debit_MoeinGuid_Avarez == Guid.Empty)
                {
                    debit_MoeinGuid_Avarez = ParentDefaults.MoeinCoding.CLSMoein29843;
                }
                return debit_MoeinGuid_Avarez;
            }
            set { debit_MoeinGuid_Avarez = value; }
        }
        public int Debit_Tafsil_Avarez { get; set; } = 29772;

        private Guid debit_TafsilGuid_Avarez = Guid.Empty;
        public Guid Debit_TafsilGuid_Avarez
        {
            get
            {
                if (debit_TafsilGuid_Avarez == Guid.Empty)
                {
                    debit_TafsilGuid_Avarez = ParentDefaults.TafsilCoding.CLSTafsil29772;
                }
                return debit_TafsilGuid_Avarez;
            }
            set { debit_TafsilGuid_Avarez = value; }
        }
        /// <summary>
        /// Defaults 6 and 3, held as floats.
        /// </summary>
        public float Percent_Tax { get; set; } = 6;
        public float Percent_Avarez { get; set; } = 3;
    }
}
