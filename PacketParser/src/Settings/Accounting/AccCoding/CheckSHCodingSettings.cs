/*
 * Holds the Pardakht-side Moein and Tafsil defaults, 10 and 29765, with Guid counterparts filled
 * from ParentDefaults on first read while their field is Guid.Empty. The properties a and b read
 * and write Debit_Tafsil_Pardakht and Debit_Moein_Pardakht, so both names change the same stored
 * values. The DefaultValue attributes only repeat the initial values.
 */
using PacketParser.DefaultsCoding;
using System;
using System.ComponentModel;

namespace PacketParser.Settings.Accounting.AccCoding
{
    public class CheckSHCodingSettings
    {
        [DefaultValue(29765)]
        public int a
        {
            get { return Debit_Tafsil_Pardakht; }
            set { Debit_Tafsil_Pardakht = value; }
        }

        [DefaultValue(10)]
        public int b
        {
            get { return Debit_Moein_Pardakht; }
            set { Debit_Moein_Pardakht = value; }
        }
        [DefaultValue(29765)]
        public int Debit_Tafsil_Pardakht { get; set; } = 29765;
        /// <summary>
        /// Left uninitialized as Guid.Empty, so the first read takes CLSMoein10, and setting
        /// Guid.Empty brings the default back.
        /// </summary>
        private Guid debit_MoeinGuid_Pardakht;
        public Guid Debit_MoeinGuid_Pardakht
        {
            get
            {
                if (debit_MoeinGuid_Pardakht == Guid.Empty)
                {
                    debit_MoeinGuid_Pardakht = ParentDefaults.MoeinCoding.CLSMoein10;
                }
                return debit_MoeinGuid_Pardakht;
            }
            set { debit_MoeinGuid_Pardakht = value; }
        }
        [DefaultValue(10)]
        public int Debit_Moein_Pardakht { get; set; } = 10;
        /// <summary>
        /// Filled from CLSTafsil29765 on its first read.
        /// </summary>
        private Guid debit_TafsilGuid_Pardakht;
        public Guid Debit_TafsilGuid_Pardakht
        {
            get
            {
                if (debit_TafsilGuid_Pardakht == Guid.Empty)
                {
                    debit_TafsilGuid_Pardakht = ParentDefaults.TafsilCoding.CLSTafsil29765;
                }
                return debit_TafsilGuid_Pardakht;
            }
            set { debit_TafsilGuid_Pardakht = value; }
        }
    }
}
