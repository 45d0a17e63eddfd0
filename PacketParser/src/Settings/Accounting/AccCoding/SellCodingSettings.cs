/*
 * Holds the account codes a sale posts to, each as an integer code paired with a Guid property.
 * Every Guid property reads its backing field and, while that field is still Guid.Empty, fills it
 * from the matching ParentDefaults member before returning it, so the first read fixes the value
 * unless a setter runs. The integer codes and the Guid defaults are separate: changing an integer
 * does not change which ParentDefaults member its Guid falls back to. No method ties the members
 * together or needs a call order.
 */
using PacketParser.DefaultsCoding;
using System;

namespace PacketParser.Settings.Accounting.AccCoding
{
    /// <summary>
    /// Default ledger and sub-ledger codes for posting a sale; product, tax and duty go to credit
    /// and discount to debit, mirroring the purchase settings.
    /// </summary>
    public class SellCodingSettings
    {
        /// <summary>
        /// Integer code for the product credit line; it starts at 16, the same number as the
        /// ParentDefaults member its Guid pair falls back to.
        /// </summary>
        public int Credit_Moein_Product { get; set; } = 16;

        /// <summary>
        /// Guid.Empty means unset; the getter replaces it with the matching ParentDefaults Guid on
        /// first read and caches it.
        /// </summary>
        private Guid credit_MoeinGuid_Product = Guid.Empty;
        public Guid Credit_MoeinGuid_Product
        {
            get
            {
                if (credit_MoeinGuid_Product == Guid.Empty)
                {
                    credit_MoeinGuid_Product = ParentDefaults.MoeinCoding.CLSMoein16;
                }
                return credit_MoeinGuid_Product;
            }
            // Assigning Guid.Empty here does not leave the Guid empty, because the next get
            // reloads the ParentDefaults value.
            set { credit_MoeinGuid_Product = value; }
        }
        /// <summary>
        /// Tafsil code for the product credit line, paired by number with CLSTafsil29767 in the
        /// getter below.
        /// </summary>
        public int Credit_Tafsil_Product { get; set; } = 29767;
        private Guid credit_TafsilGuid_Product = Guid.Empty;
        public Guid Credit_TafsilGuid_Product
        {
            get
            {
                if (credit_TafsilGuid_Product == Guid.Empty)
                {
                    credit_TafsilGuid_Product = ParentDefaults.TafsilCoding.CLSTafsil29767;
                }
                return credit_TafsilGuid_Product;
            }
            set { credit_TafsilGuid_Product = value; }
        }


        /// <summary>
        /// Sales discount is debited, the reverse of the purchase discount which is credited.
        /// </summary>
        public int Debit_Moein_Discount { get; set; } = 20;
        /// <summary>
        /// Discount Guid backing field; it stays empty until it is first read or set, and it
        /// follows the same fallback rule as the product fields.
        /// </summary>
        private Guid debit_MoeinGuid_Discount = Guid.Empty;
        public Guid Debit_MoeinGuid_Discount
        {
            get
            {
                if (debit_MoeinGuid_Discount == Guid.Empty)
                {
                    debit_MoeinGuid_Discount = ParentDefaults.MoeinCoding.CLSMoein20;
                }
                return debit_MoeinGuid_Discount;
            }
            set { debit_MoeinGuid_Discount = value; }
        }
        public int Debit_Tafsil_Discount { get; set; } = 29769;
        private Guid debit_TafsilGuid_Discount = Guid.Empty;
        public Guid Debit_TafsilGuid_Discount
        {
            get
            {
                if (debit_TafsilGuid_Discount == Guid.Empty)
                {
                    debit_TafsilGuid_Discount = ParentDefaults.TafsilCoding.CLSTafsil29769;
                }
                return debit_TafsilGuid_Discount;
            }
            set { debit_TafsilGuid_Discount = value; }
        }



        /// <summary>
        /// Shares Moein code 49 and its Guid default with the tax line of the purchase settings.
        /// </summary>
        public int Credit_Moein_Tax { get; set; } = 49;
        /// <summary>
        /// Tax Guid backing field; any non-empty value set here is kept as is and is never replaced
        /// by CLSMoein49.
        /// </summary>
        private Guid credit_MoeinGuid_Tax = Guid.Empty;
        public Guid Credit_MoeinGuid_Tax
        {
            get
            {
                if (credit_MoeinGuid_Tax == Guid.Empty)
                {
                    credit_MoeinGuid_Tax = ParentDefaults.MoeinCoding.CLSMoein49;
                }
                return credit_MoeinGuid_Tax;
            }
            set { credit_MoeinGuid_Tax = value; }
        }
        /// <summary>
        /// Tafsil code for the tax credit line; its Guid pair defaults to CLSTafsil29773.
        /// </summary>
        public int Credit_Tafsil_Tax { get; set; } = 29773;
        /// <summary>
        /// Whole-number percentage: 6 applied to 2,000 gives 120.
        /// </summary>
        public float Percent_Tax { get; set; } = 6;
        /// <summary>
        /// Declared after Percent_Tax but belongs to the Credit_TafsilGuid_Tax pair; the order of
        /// the fields does not change behavior.
        /// </summary>
        private Guid credit_TafsilGuid_Tax = Guid.Empty;
        public Guid Credit_TafsilGuid_Tax
        {
            get
            {
                if (credit_TafsilGuid_Tax == Guid.Empty)
                {
                    credit_TafsilGuid_Tax = ParentDefaults.TafsilCoding.CLSTafsil29773;
                }
                return credit_TafsilGuid_Tax;
            }
            set { credit_TafsilGuid_Tax = value; }
        }
        /// <summary>
        /// Unlike the other Moein codes, this default is a five-digit number, and CLSMoein29843 in
        /// the getter below matches it.
        /// </summary>
        public int Credit_Moein_Avarez { get; set; } = 29843;
        private Guid credit_MoeinGuid_Avarez = Guid.Empty;
        public Guid Credit_MoeinGuid_Avarez
        {
            get
            {
                if (credit_MoeinGuid_Avarez == Guid.Empty)
                {
                    credit_MoeinGuid_Avarez = ParentDefaults.MoeinCoding.CLSMoein29843;
                }
                return credit_MoeinGuid_Avarez;
            }
            set { credit_MoeinGuid_Avarez = value; }
        }
        public int Credit_Tafsil_Avarez { get; set; } = 29772;
        /// <summary>
        /// Whole-number percentage: 3 applied to 2,000 gives 60.
        /// </summary>
        public float Percent_Avarez { get; set; } = 3;
        /// <summary>
        /// Avarez Tafsil Guid field; its getter falls back to CLSTafsil29772, which matches the
        /// integer default of Credit_Tafsil_Avarez.
        /// </summary>
        private Guid credit_TafsilGuid_Avarez = Guid.Empty;
        public Guid Credit_TafsilGuid_Avarez
        {
            get
            {
                if (credit_TafsilGuid_Avarez == Guid.Empty)
                {
                    credit_TafsilGuid_Avarez = ParentDefaults.TafsilCoding.CLSTafsil29772;
                }
                return credit_TafsilGuid_Avarez;
            }
            // The setter stores the value directly, and no check ties it to Credit_Tafsil_Avarez,
            // so the two can disagree after assignment.
            set { credit_TafsilGuid_Avarez = value; }
        }
    }
}
