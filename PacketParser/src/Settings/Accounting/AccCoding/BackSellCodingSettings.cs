/*
 * Holds default account codings for the BackSell side: an integer code and a Guid for each Moein
 * and Tafsil account on the debit product, credit discount, debit tax and debit avarez lines, plus
 * tax and avarez percentages. Each Guid property is filled lazily: while its backing field is
 * Guid.Empty, the getter copies the matching CLSMoein or CLSTafsil value from ParentDefaults and
 * keeps it. So a set value wins unless it is Guid.Empty. The integer codes and Guids are separate
 * properties, and changing one does not update the other.
 */
using PacketParser.DefaultsCoding;
using System;

namespace PacketParser.Settings.Accounting.AccCoding
{
    public class BackSellCodingSettings
    {


        /// <summary>
        /// The default code 32 pairs with CLSMoein32 in the Guid getter below; the numbers in the
        /// code and in the default member name match throughout this class.
        /// </summary>
        public int Debit_Moein_Product { get; set; } = 32;
        private Guid debit_MoeinGuid_Product = Guid.Empty;
        public Guid Debit_MoeinGuid_Product
        {
            get
            {
                // Guid.Empty marks "not set", so assigning Guid.Empty makes the next read restore
                // the default.
                if (debit_MoeinGuid_Product == Guid.Empty)
                {
                    debit_MoeinGuid_Product = ParentDefaults.MoeinCoding.CLSMoein32;
                }
                return debit_MoeinGuid_Product;
            }
            set { debit_MoeinGuid_Product = value; }
        }
        public int Debit_Tafsil_Product { get; set; } = 29770;

        private Guid debit_TafsilGuid_Product = Guid.Empty;
        public Guid Debit_TafsilGuid_Product
        {
            get
            {
                if (debit_TafsilGuid_Product == Guid.Empty)
                {
                    debit_TafsilGuid_Product = ParentDefaults.TafsilCoding.CLSTafsil29770;
                }
                return debit_TafsilGuid_Product;
            }
            set { debit_TafsilGuid_Product = value; }
        }
        /// <summary>
        /// Discount is the only credit-side pair here; all other pairs are on the debit side.
        /// </summary>
        public int Credit_Moein_Discount { get; set; } = 20;
        private Guid credit_MoeinGuid_Discount = Guid.Empty;
        public Guid Credit_MoeinGuid_Discount
        {
            get
            {
                if (credit_MoeinGuid_Discount == Guid.Empty)
                {
                    credit_MoeinGuid_Discount = ParentDefaults.MoeinCoding.CLSMoein20;
                }
                return credit_MoeinGuid_Discount;
            }
            set { credit_MoeinGuid_Discount = value; }
        }
        public int Credit_Tafsil_Discount { get; set; } = 29769;
        private Guid credit_TafsilGuid_Discount = Guid.Empty;
        public Guid Credit_TafsilGuid_Discount
        {
            get
            {
                if (credit_TafsilGuid_Discount == Guid.Empty)
                {
                    credit_TafsilGuid_Discount = ParentDefaults.TafsilCoding.CLSTafsil29769;
                }
                return credit_TafsilGuid_Discount;
            }
            set { credit_TafsilGuid_Discount = value; }
        }
        private Guid debit_MoeinGuid_Keraye = Guid.Empty;

        private Guid debit_TafsilGuid_Keraye = Guid.Empty;

        /// <summary>
        /// Same tax codes, 49 and 29773, as in BuyCodingSettings.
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
        /// <summary>
        /// Default 6, held as a float, with Percent_Avarez defaulting to 3.
        /// </summary>
        public float Percent_Tax { get; set; } = 6;
        /// <summary>
        /// This Moein default, 29843, lies in the same numeric range as the Tafsil codes, and its
        /// Guid default is CLSMoein29843.
        /// </summary>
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
        public float Percent_Avarez { get; set; } = 3;
    }
}
