/*
 * Holds barcode options as paired properties: each one-letter property forwards to a named one, so
 * both names share one value. Format and ControlChar start null, Status starts false, and
 * ZaribRial and ZaribVazn start at 1.
 */
using System.ComponentModel;

namespace PacketParser.Settings.Accounting
{
    public class OffLineBarCodes
    {
        public string Format { get; set; }
        public string A
        {
            get { return Format; }
            set { Format = value; }
        }

        public string ControlChar { get; set; }
        public string B
        {
            get { return ControlChar; }
            set { ControlChar = value; }
        }

        /// <summary>
        /// DefaultValue(1) on both names matches the initializer, so each of these doubles equals
        /// its declared default after construction.
        /// </summary>
        [DefaultValue(1)]
        public double ZaribRial { get; set; } = 1;

        [DefaultValue(1)]
        public double C
        {
            get { return ZaribRial; }
            set { ZaribRial = value; }
        }

        [DefaultValue(1)]
        public double ZaribVazn { get; set; } = 1;

        [DefaultValue(1)]
        public double D
        {
            get { return ZaribVazn; }
            set { ZaribVazn = value; }
        }

        public bool Status { get; set; }

        public bool E
        {
            get { return Status; }
            set { Status = value; }
        }
    }
}
