/*
 * Holds four bool flags that all start true, with DefaultValue(true) on each flag and its
 * one-letter alias. Each alias forwards to its flag, so both names share one value.
 */
using System.ComponentModel;

namespace PacketParser.Settings.Accounting
{
    public class UserHesabSettings
    {
        [DefaultValue(true)]
        public bool KolDateSh { get; set; } = true;

        [DefaultValue(true)]
        public bool A
        {
            get { return KolDateSh; }
            set { KolDateSh = value; }
        }

        [DefaultValue(true)]
        public bool KolCode { get; set; } = true;

        [DefaultValue(true)]
        public bool B
        {
            get { return KolCode; }
            set { KolCode = value; }
        }

        [DefaultValue(true)]
        public bool MoeinCode { get; set; } = true;

        [DefaultValue(true)]
        public bool D
        {
            get { return MoeinCode; }
            set { MoeinCode = value; }
        }

        /// <summary>
        /// The letters here do not follow declaration order: D forwards to MoeinCode and C to
        /// MoeinDateSh. Match each alias by its getter, not by its letter.
        /// </summary>
        [DefaultValue(true)]
        public bool MoeinDateSh { get; set; } = true;

        [DefaultValue(true)]
        public bool C
        {
            get { return MoeinDateSh; }
            set { MoeinDateSh = value; }
        }
    }
}
