/*
 * Holds account codes for back-buy postings in pairs: an int code with a fixed default, and a Guid
 * that falls back to a matching ParentDefaults Moein or Tafsil coding value while it is unset.
 * There are pairs for product, discount, Keraye, tax and Avarez. Two float percents sit beside the
 * tax and Avarez pairs. The int and the Guid of a pair are stored separately, so changing one
 * never updates the other.
 */
using PacketParser.DefaultsCoding;
using System;

#nullable disable
namespace PacketParser.Settings.Accounting.AccCoding
{
    public class BackBuyCodingSettings
    {

        /// <summary>
        /// Default code for the credited product account. It is a plain value and is not derived
        /// from Credit_MoeinGuid_Product.
        /// </summary>
        public int Credit_Moein_Product { get; set; } = 33;
        /// <summary>
        /// Guid.Empty marks this field as unset. The getter replaces it on first read.
        /// </summary>
        private Guid credit_MoeinGuid_Product = Guid.Empty;
        public Guid Credit_MoeinGuid_Product
        {
            get
            {
                // The fallback is written back into the field, so ParentDefaults is read only once
                // per instance. Later changes there are not seen here.
                if (credit_MoeinGuid_Product == Guid.Empty) credit_MoeinGuid_Product = ParentDefaults.MoeinCoding.CLSMoein33;
                return credit_MoeinGuid_Product;
            }
            // Assigning Guid.Empty does not clear the account. The next get refills it from
            // ParentDefaults.
            set { credit_MoeinGuid_Product = value; }
        }

        public int Credit_Tafsil_Product { get; set; } = 29775;
        private Guid credit_TafsilGuid_Product = Guid.Empty;
        public Guid Credit_TafsilGuid_Product
        {
            get
            {
                // Same lazy pattern as the Moein Guid, but the fallback comes from TafsilCoding.
                if (credit_TafsilGuid_Product == Guid.Empty) credit_TafsilGuid_Product = ParentDefaults.TafsilCoding.CLSTafsil29775;
                return credit_TafsilGuid_Product;
            }
            set { credit_TafsilGuid_Product = value; }
        }



        /// <summary>
        /// The discount pair is the only debit-side pair in this class. Every other pair is credit.
        /// </summary>
        public int Debit_Moein_Discount { get; set; } = 21;
        private Guid debit_MoeinGuid_Discount = Guid.Empty;
        public Guid Debit_MoeinGuid_Discount
        {
            get
            {
                if (debit_MoeinGuid_Discount == Guid.Empty) debit_MoeinGuid_Discount = ParentDefaults.MoeinCoding.CLSMoein21;
                return debit_MoeinGuid_Discount;
            }
            set { debit_MoeinGuid_Discount = value; }
        }

        public int Debit_Tafsil_Discount { get; set; } = 29774;
        private Guid debit_TafsilGuid_Discount = Guid.Empty;
        public Guid Debit_TafsilGuid_Discount
        {
            get
            {
                if (debit_TafsilGuid_Discount == Guid.Empty) debit_TafsilGuid_Discount = ParentDefaults.TafsilCoding.CLSTafsil29774;
                return debit_TafsilGuid_Discount;
            }
            set { debit_TafsilGuid_Discount = value; }
        }



        public int Credit_Moein_Keraye { get; set; } = 31;
        private Guid credit_MoeinGuid_Keraye = Guid.Empty;
        public Guid Credit_MoeinGuid_Keraye
        {
            get
            {
                if (credit_MoeinGuid_Keraye == Guid.Empty) credit_MoeinGuid_Keraye = ParentDefaults.MoeinCoding.CLSMoein31;
                return credit_MoeinGuid_Keraye;
            }
            set { credit_MoeinGuid_Keraye = value; }
        }

        public int Credit_Tafsil_Keraye { get; set; } = 29771;
        private Guid credit_TafsilGuid_Keraye = Guid.Empty;
        public Guid Credit_TafsilGuid_Keraye
        {
            get
            {
                if (credit_TafsilGuid_Keraye == Guid.Empty) credit_TafsilGuid_Keraye = ParentDefaults.TafsilCoding.CLSTafsil29771;
                return credit_TafsilGuid_Keraye;
            }
            set { credit_TafsilGuid_Keraye = value; }
        }



        /// <summary>
        /// Holds the account codes for tax. Percent_Tax below is kept separately and is not read by
        /// these getters.
        /// </summary>
        public int Credit_Moein_Tax { get; set; } = 49;
        private Guid credit_MoeinGuid_Tax = Guid.Empty;
        public Guid Credit_MoeinGuid_Tax
        {
            get
            {
                if (credit_MoeinGuid_Tax == Guid.Empty) credit_MoeinGuid_Tax = ParentDefaults.MoeinCoding.CLSMoein49;
                return credit_MoeinGuid_Tax;
            }
            set { credit_MoeinGuid_Tax = value; }
        }

        public int Credit_Tafsil_Tax { get; set; } = 29773;
        private Guid credit_TafsilGuid_Tax = Guid.Empty;
        public Guid Credit_TafsilGuid_Tax
        {
            get
            {
                if (credit_TafsilGuid_Tax == Guid.Empty) credit_TafsilGuid_Tax = ParentDefaults.TafsilCoding.CLSTafsil29773;
                return credit_TafsilGuid_Tax;
            }
            set { credit_TafsilGuid_Tax = value; }
        }

        /// <summary>
        /// A float holding 6 by default. Nothing in this class applies it to an amount or checks
        /// its range.
        /// </summary>
        public float Percent_Tax { get; set; } = 6;



        public int Credit_Moein_Avarez { get; set; } = 29843;
        private Guid credit_MoeinGuid_Avarez = Guid.Empty;
        public Guid Credit_MoeinGuid_Avarez
        {
            get
            {
                if (credit_MoeinGuid_Avarez == Guid.Empty) credit_MoeinGuid_Avarez = ParentDefaults.MoeinCoding.CLSMoein29843;
                return credit_MoeinGuid_Avarez;
            }
            set { credit_MoeinGuid_Avarez = value; }
        }

        public int Credit_Tafsil_Avarez { get; set; } = 29772;
        private Guid credit_TafsilGuid_Avarez = Guid.Empty;
        public Guid Credit_TafsilGuid_Avarez
        {
            get
            {
                if (credit_TafsilGuid_Avarez == Guid.Empty) credit_TafsilGuid_Avarez = ParentDefaults.TafsilCoding.CLSTafsil29772;
                return credit_TafsilGuid_Avarez;
            }
            set { credit_TafsilGuid_Avarez = value; }
        }

        /// <summary>
        /// Stored as given with no range check, like Percent_Tax. It defaults to 3.
        /// </summary>
        public float Percent_Avarez { get; set; } = 3;
    }
}
