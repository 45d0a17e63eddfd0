/*
 * Bundles six coding-settings objects (Sell, Buy, BackSell, BackBuy, CheckM and CheckSH), each
 * paired with a short alias that forwards to the same stored reference.
 */
using PacketParser.Entities;
using PacketParser.Settings.Accounting.AccCoding;

namespace PacketParser.Settings.Accounting
{
    public class AccCodeSetting
    {
        /// <summary>
        /// SC and SellCoding return one object, so a change made through either name shows through
        /// both. A fresh instance gets new objects from the initializers, but any setter can
        /// replace one with null.
        /// </summary>
        public SellCodingSettings SC { get => SellCoding; set => SellCoding = value; }
        public SellCodingSettings SellCoding { get; set; } = new SellCodingSettings();

        public BuyCodingSettings BC { get => BuyCoding; set => BuyCoding = value; }
        public BuyCodingSettings BuyCoding { get; set; } = new BuyCodingSettings();

        public BackSellCodingSettings BSC { get => BackSellCoding; set => BackSellCoding = value; }
        public BackSellCodingSettings BackSellCoding { get; set; } = new BackSellCodingSettings();

        public BackBuyCodingSettings BBC { get => BackBuyCoding; set => BackBuyCoding = value; }
        public BackBuyCodingSettings BackBuyCoding { get; set; } = new BackBuyCodingSettings();

        public CheckMCodingSettings x { get => CheckMCoding; set => CheckMCoding = value; }
        public CheckMCodingSettings CheckMCoding { get; set; } = new CheckMCodingSettings();

        public CheckSHCodingSettings y { get => CheckSHCoding; set => CheckSHCoding = value; }
        public CheckSHCodingSettings CheckSHCoding { get; set; } = new CheckSHCodingSettings();
    }

}
