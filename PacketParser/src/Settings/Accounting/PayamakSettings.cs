/*
 * Holds a text pattern and a PayamakSendStatus for both a Manager and an Account variant of each
 * prefix: Sell, BackSell, PishFactor, Daryaft and Pardakht. Each named property has a short alias
 * made of a letter and a digit. Digit 1 forwards to the Pattern and digit 2 to the Status, and
 * letters A through J follow the declaration order of the pairs. Patterns start null and statuses
 * start at the enum's zero value, because no initializers or attributes are set.
 */
using PacketParser.Entities;

namespace PacketParser.Settings.Accounting
{
    public class PayamakSettings
    {
        /// <summary>
        /// A1 and A2 serve SellManagerPattern and SellManagerStatus; every later letter follows the
        /// same layout.
        /// </summary>
        public string SellManagerPattern { get; set; }

        public string A1
        {
            get { return SellManagerPattern; }
            set { SellManagerPattern = value; }
        }

        /// <summary>
        /// Without an initializer this status is the enum's zero value until it is set, and nothing
        /// here ties it to whether the pattern is null.
        /// </summary>
        public PayamakSendStatus SellManagerStatus { get; set; }

        public PayamakSendStatus A2
        {
            get { return SellManagerStatus; }
            set { SellManagerStatus = value; }
        }

        /// <summary>
        /// The B aliases cover the Account variant of Sell.
        /// </summary>
        public string SellAccountPattern { get; set; }

        public string B1
        {
            get { return SellAccountPattern; }
            set { SellAccountPattern = value; }
        }

        public PayamakSendStatus SellAccountStatus { get; set; }

        public PayamakSendStatus B2
        {
            get { return SellAccountStatus; }
            set { SellAccountStatus = value; }
        }

        /// <summary>
        /// The C and D aliases hold the BackSell Manager and Account pairs.
        /// </summary>
        public string BackSellManagerPattern { get; set; }

        public string C1
        {
            get { return BackSellManagerPattern; }
            set { BackSellManagerPattern = value; }
        }

        public PayamakSendStatus BackSellManagerStatus { get; set; }

        public PayamakSendStatus C2
        {
            get { return BackSellManagerStatus; }
            set { BackSellManagerStatus = value; }
        }

        public string BackSellAccountPattern { get; set; }

        public string D1
        {
            get { return BackSellAccountPattern; }
            set { BackSellAccountPattern = value; }
        }

        public PayamakSendStatus BackSellAccountStatus { get; set; }

        public PayamakSendStatus D2
        {
            get { return BackSellAccountStatus; }
            set { BackSellAccountStatus = value; }
        }

        /// <summary>
        /// The E and F aliases cover PishFactor.
        /// </summary>
        public string PishFactorManagerPattern { get; set; }

        public string E1
        {
            get { return PishFactorManagerPattern; }
            set { PishFactorManagerPattern = value; }
        }

        public PayamakSendStatus PishFactorManagerStatus { get; set; }

        public PayamakSendStatus E2
        {
            get { return PishFactorManagerStatus; }
            set { PishFactorManagerStatus = value; }
        }

        public string PishFactorAccountPattern { get; set; }

        public string F1
        {
            get { return PishFactorAccountPattern; }
            set { PishFactorAccountPattern = value; }
        }

        public PayamakSendStatus PishFactorAccountStatus { get; set; }

        public PayamakSendStatus F2
        {
            get { return PishFactorAccountStatus; }
            set { PishFactorAccountStatus = value; }
        }

        /// <summary>
        /// The G and H aliases cover Daryaft.
        /// </summary>
        public string DaryaftManagerPattern { get; set; }

        public string G1
        {
            get { return DaryaftManagerPattern; }
            set { DaryaftManagerPattern = value; }
        }

        public PayamakSendStatus DaryaftManagerStatus { get; set; }

        public PayamakSendStatus G2
        {
            get { return DaryaftManagerStatus; }
            set { DaryaftManagerStatus = value; }
        }

        public string DaryaftAccountPattern { get; set; }

        public string H1
        {
            get { return DaryaftAccountPattern; }
            set { DaryaftAccountPattern = value; }
        }

        public PayamakSendStatus DaryaftAccountStatus { get; set; }

        public PayamakSendStatus H2
        {
            get { return DaryaftAccountStatus; }
            set { DaryaftAccountStatus = value; }
        }

        public string PardakhtManagerPattern { get; set; }

        public string I1
        {
            get { return PardakhtManagerPattern; }
            set { PardakhtManagerPattern = value; }
        }

        public PayamakSendStatus PardakhtManagerStatus { get; set; }

        public PayamakSendStatus I2
        {
            get { return PardakhtManagerStatus; }
            set { PardakhtManagerStatus = value; }
        }

        public string PardakhtAccountPattern { get; set; }

        public string J1
        {
            get { return PardakhtAccountPattern; }
            set { PardakhtAccountPattern = value; }
        }

        public PayamakSendStatus PardakhtAccountStatus { get; set; }

        public PayamakSendStatus J2
        {
            get { return PardakhtAccountStatus; }
            set { PardakhtAccountStatus = value; }
        }
    }
}
