/*
 * Holds the Reception-side Moein and Tafsil defaults, 29976 and 29766, with lazily filled Guid
 * counterparts taken from ParentDefaults while the field is Guid.Empty. The properties a and b
 * read and write Debit_Tafsil_Reception and Debit_Moein_Reception, so setting either name changes
 * the same value. The DefaultValue attributes repeat the initial values; the attributes themselves
 * set nothing.
 */
using PacketParser.DefaultsCoding;
using System;
using System.ComponentModel;

namespace PacketParser.Settings.Accounting.AccCoding
{
    public class CheckMCodingSettings
    {
        [DefaultValue(29766)]
        public int a
        {
            get { return Debit_Tafsil_Reception; }
            set { Debit_Tafsil_Reception = value; }
        }

        [DefaultValue(29976)]
        public int b
        {
            get { return Debit_Moein_Reception; }
            set { Debit_Moein_Reception = value; }
        }

        [DefaultValue(29766)]
        public int Debit_Tafsil_Reception { get; set; } = 29766;
        /// <summary>
        /// No initializer, so the field starts as Guid.Empty and the first read fills it from
        /// CLSMoein29976.
        /// </summary>
        private Guid debit_MoeinGuid_Reception;
        public Guid Debit_MoeinGuid_Reception
        {
            get
            {
                if (debit_MoeinGuid_Reception == Guid.Empty)
                {
                    debit_MoeinGuid_Reception = ParentDefaults.MoeinCoding.CLSMoein29976;
                }
                return debit_MoeinGuid_Reception;
            }
            set { debit_MoeinGuid_Reception = value; }
        }
        [DefaultValue(29976)]
        public int Debit_Moein_Reception { get; set; } = 29976;
        /// <summary>
        /// Starts as Guid.Empty, so the first read takes CLSTafsil29766.
        /// </summary>
        private Guid debit_TafsilGuid_Reception;
        public Guid Debit_TafsilGuid_Reception
        {
            get
            {
                if (debit_TafsilGuid_Reception == Guid.Empty)
                {
                    debit_TafsilGuid_Reception = ParentDefaults.TafsilCoding.CLSTafsil29766;
                }
                return debit_TafsilGuid_Reception;
            }
            set { debit_TafsilGuid_Reception = value; }
        }
    }
}
