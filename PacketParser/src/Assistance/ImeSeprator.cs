/*
 * Splits a 15-character identifier into an eight-character prefix, a six-character serial and a
 * one-character check value, after passing the input through Text.RemoveNoNumbers.
 */
namespace PacketParser.Assistance
{
    public class ImeSeprator
    {
        public ImeSeprator(string ime)
        {
            Process(ime);
        }
        public ImeSeprator(long ime)
        {
            Process(ime.ToString());
        }

        private void Process(string temp)
        {
            if (string.IsNullOrEmpty(temp))
                return;

            temp = Text.RemoveNoNumbers(temp);
            if (string.IsNullOrEmpty(temp))
                return;

            // Only a 15-character result is split; for example 123456789012345 gives 12345678,
            // 901234 and 5. Any other length leaves all parts null and IsValidIme false, so
            // IsValidIme reflects length alone.
            if (temp.Length == 15)
            {
                ActualIme = temp.Substring(0, 8);
                Serial = temp.Substring(8, 6);
                CheckSum = temp.Substring(14, 1);
                IsValidIme = true;
            }
        }
        /// <summary>
        /// Six chars
        /// </summary>
        public string Serial { get; private set; }
        /// <summary>
        /// Eight chars
        /// </summary>
        public string ActualIme { get; private set; }
        /// <summary>
        /// One char
        /// </summary>
        public string CheckSum { get; private set; }

        public bool IsValidIme { get; private set; }
    }
}
