/*
 * Fills a barcode template in which each letter marks the digit positions for one value. The
 * constructor stores the inputs and scales the total by the rial factor, rounding it to a whole
 * number. It also derives two date strings: one from Calendar.MiladiToCalture, and a Gregorian
 * year followed by a two-digit month and day. TotalBarcode() passes the template through the
 * three-argument overload once per letter, each call's output feeding the next, and returns the
 * lowercased, filled result.
 */
using PacketParser.Entities;
using System;
using System.Linq;

namespace PacketParser
{
    public class BarcodeCreator
    {
        private string _Format = "";
        private string _Control = "";
        private double _ZaribRial = 1;
        private int _ID;
        private int _Number;
        private decimal _TotalSum;
        private int _UserID;
        private int _Count;
        private string _DateM = "";
        private string _DateSH = "";

        public BarcodeCreator(string Format, string Control, double ZaribRial, int ID, int Number, decimal TotalSum, DateTime DateM, int UserID, int Count)
        {
            PerfMonitor p = new PerfMonitor(".ctor", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\BarcodeCreator.cs");
            try
            {
                _Format = Format;
                _Control = Control;
                _ZaribRial = ZaribRial;
                _ID = ID;
                _Number = Number;
                // The total goes through double and text. Math.Round uses banker's rounding, so
                // with factor 1 a total of 12.5 becomes 12 and 13.5 becomes 14.
                _TotalSum = decimal.Parse(Math.Round(ZaribRial * double.Parse(TotalSum.ToString()), 0).ToString());
                _UserID = UserID;
                _Count = Count;
                _DateSH = Calendar.MiladiToCalture(DateM);
                // Month and day are zero-padded so the string is always the year plus four digits;
                // for example, month 3 and day 7 append "0307".
                _DateM = DateM.Year.ToString();
                if (DateM.Month >= 10)
                    _DateM += DateM.Month.ToString();
                else
                    _DateM += "0" + DateM.Month.ToString();

                if (DateM.Day >= 10)
                    _DateM += DateM.Day.ToString();
                else
                    _DateM += "0" + DateM.Day.ToString();
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the object keeps whichever fields were set
                // before the throw.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                p.Dispose("");
            }
        }
        public string TotalBarcode()
        {
            PerfMonitor p = new PerfMonitor("TotalBarcode", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\BarcodeCreator.cs");
            try
            {
                // Text inserted for an earlier letter is scanned by every later letter's
                // replacement; the control value goes in last.
                _Format = TotalBarcode("J", _Format, _ID.ToString());
                _Format = TotalBarcode("K", _Format, _UserID.ToString());
                _Format = TotalBarcode("G", _Format, _TotalSum.ToString());
                _Format = TotalBarcode("M", _Format, _DateM);
                _Format = TotalBarcode("C", _Format, _Count.ToString());
                _Format = TotalBarcode("B", _Format, _Number.ToString());
                _Format = TotalBarcode("T", _Format, _DateSH);
                _Format = TotalBarcode("H", _Format, _Control);
                // _Format itself is overwritten with the filled result.
                return _Format;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
            finally
            {
                p.Dispose("");
            }
        }
        /// <summary>
        /// length is the number of times the letter appears anywhere in the template. The value is
        /// cut to its rightmost length characters or left-padded with zeros, then the run of
        /// exactly that many letters is replaced. Template "jjjj-ggg" with letter "J" and value
        /// "12345" gives "2345-ggg"; value "7" gives "0007-ggg". If the letters are not one
        /// contiguous run, no run of that length exists and the template comes back unchanged.
        /// </summary>
        public string TotalBarcode(string CH, string Format, string val)
        {
            PerfMonitor p = new PerfMonitor("TotalBarcode", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\BarcodeCreator.cs");
            try
            {
                int length = 0;
                // Both sides are lowercased so uppercase template letters still match; the
                // returned template is lowercase too.
                Format = Format.ToLower();
                CH = CH.ToLower();
                string rep = "";
                if (Format.Contains(CH))
                    length = Format.Split(CH.ToCharArray()).Count() - 1;
                if (val.Length > length && length > 0)
                    val = val.Substring(val.Length - length, length);
                while (val.Length < length)
                    val = "0" + val;
                for (int i = 1; i <= length; i++)
                {
                    rep += CH;
                }
                // When the letter is absent, length is 0 and rep is empty; skipping Replace avoids
                // the ArgumentException string.Replace throws for an empty old value.
                if (rep != null && !string.IsNullOrEmpty(rep.Trim()))
                    Format = Format.Replace(rep, val);
                return Format;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // An empty template makes every later call in TotalBarcode() find no letter and
                // also return "".
                return "";
            }
            finally
            {
                p.Dispose("");
            }
        }
    }
}
