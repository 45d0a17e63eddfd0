/*
 * Splits a fixed-width barcode into fields according to a pattern string in which each letter
 * marks the positions of one field. The constructor uppercases the pattern, then
 * CheckBarcodeWithPattern runs once and its outcome becomes ISValid. That method checks the two
 * lengths, extracts each field through GetSpecialParameter, scales weight and prices by the given
 * factors and compares the control field. The read-only properties expose the values parsed during
 * construction.
 */
using PacketParser.Entities;
using System;

namespace PacketParser
{
    public class BarcodeSeprator
    {
        /// <summary>
        /// Persian labels naming the field held by the pattern letter of the same name, such as
        /// scale number for A and total amount for G.
        /// </summary>
        const string A = "شماره ترازو";
        const string B = "شماره فاکتور";
        const string C = "تعداد ردیف";
        const string D = "وزن/تعداد";
        const string E = "قیمت واحد";
        const string F = "کد کالا";
        const string G = "مبلغ کل";
        const string H = "کاراکتر کنترل";
        const string I = "نامشخص";
        const string T = "تاریخ";

        private short _ScaleNO = 0;
        private int _FactorNO = 0;
        private short _RadiCount = 0;

        private double _Weight = 0;
        private decimal _UnitPrice;
        private decimal _TotalPrice;
        private bool _ISValid;

        private string _Code = "";
        private string _Flag = "";
        private string _Other = "";
        private string _Barcode = "";
        private string _Pattern = "";
        private double _WeightZarib = 1;
        private double _PriceZarib = 1;
        private string _ControlCharacter = "";
        private string _Tarikh = "";
        public BarcodeSeprator(string Pattern, string Barcode, double WeightZarib, double PriceZarib, string ControlCharacter)
        {
            PerfMonitor p = new PerfMonitor(".ctor", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\BarcodeSeprator.cs");
            try
            {
                _Barcode = Barcode;
                _Pattern = Pattern.ToUpper();
                _WeightZarib = WeightZarib;
                _PriceZarib = PriceZarib;
                _ControlCharacter = ControlCharacter;
                // The raw pattern is used only for the length check; field lookup uses the
                // uppercased _Pattern. If this throws, the error is logged and ISValid stays
                // false.
                _ISValid = CheckBarcodeWithPattern(Barcode, Pattern);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                p.Dispose("");
            }
        }
        public string Tarikh => _Tarikh;

        public short ScaleNO => _ScaleNO;
        public int FactorNO => _FactorNO;
        public short RadiCount => _RadiCount;

        public double Weight => _Weight;
        public decimal UnitPrice => _UnitPrice;
        public string Code => _Code;
        public decimal TotalPrice => _TotalPrice;
        public string Flag => _Flag;
        public string Other => _Other;
        public bool ISValid => _ISValid;

        private bool CheckBarcodeWithPattern(string Barcode, string Pattern)
        {
            PerfMonitor p = new PerfMonitor("CheckBarcodeWithPattern", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\BarcodeSeprator.cs");
            try
            {
                // On a length mismatch no field is parsed, so every property keeps its initial
                // value.
                if (Barcode.Length != Pattern.Length)
                    return false;
                // A failed TryParse sets the out field to zero, so a blank or non-numeric field
                // reads as 0 instead of throwing.
                Int16.TryParse(GetSpecialParameter("A").Trim(), out _ScaleNO);
                Int32.TryParse(GetSpecialParameter("B").Trim(), out _FactorNO);
                Int16.TryParse(GetSpecialParameter("C").Trim(), out _RadiCount);

                Double.TryParse(GetSpecialParameter("D").Trim(), out _Weight);
                // A weight field of "01250" with a factor of 0.001 yields 1.25.
                _Weight = Weight * _WeightZarib;
                decimal.TryParse(GetSpecialParameter("E").Trim(), out _UnitPrice);
                // The double factor becomes a decimal through its text form, so the multiplier is
                // the factor exactly as ToString prints it.
                _UnitPrice = UnitPrice * decimal.Parse(_PriceZarib.ToString());
                _Code = GetSpecialParameter("F").Trim();
                Decimal.TryParse(GetSpecialParameter("G").Trim(), out _TotalPrice);
                _TotalPrice = TotalPrice * decimal.Parse(_PriceZarib.ToString());
                _Other = GetSpecialParameter("I").Trim();
                _Tarikh = GetSpecialParameter("T").Trim();
                _Flag = GetSpecialParameter("H").Trim();
                // The flag check applies only when a non-blank control character was supplied;
                // otherwise any H field passes.
                if (_ControlCharacter != null && !string.IsNullOrEmpty(_ControlCharacter.Trim()) && _Flag != _ControlCharacter)
                    return false;
                return true;
            }
            catch
            {
                // Rethrows so that the constructor's handler logs the error and ISValid remains
                // false.
                throw;
            }
            finally
            {
                p.Dispose("");
            }
        }

        /// <summary>
        /// Takes as many characters as the letter occurs in the pattern, starting at its first
        /// occurrence, so each field must be one contiguous run. With pattern "AAFFFFFDDDDD" and
        /// letter "F", index is 2 and count is 5, which returns barcode characters 2 to 6. A letter
        /// absent from the pattern yields an empty string.
        /// </summary>
        private string GetSpecialParameter(string ch)
        {
            PerfMonitor p = new PerfMonitor("GetSpecialParameter", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\BarcodeSeprator.cs");
            try
            {

                
                System.Int32 index = _Pattern.IndexOf(ch);
                // Convert.ToChar requires ch to be exactly one character.
                System.Int32 count = _Pattern.Split(Convert.ToChar(ch)).Length - 1;
                if (index < 0)
                    return "";
                if (count == 0)
                    return "";
                return _Barcode.Substring(index, count);
            }
            catch
            {
                throw;
            }
            finally
            {
                p.Dispose("");
            }
        }
    }
}
