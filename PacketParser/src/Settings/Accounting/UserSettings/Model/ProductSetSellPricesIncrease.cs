/*
 * Holds eight short increase percents and a decimal KasreRial_Increase, mirroring
 * ProductSetSellPrices field by field. UserProductSettings keeps instances keyed by Guid in
 * SellPricesIncreaseDic.
 */
#nullable disable
namespace PacketParser.Settings.Accounting.UserSettings.Model
{
    public class ProductSetSellPricesIncrease
    {
        public short Sell1Percent_Increase { get; set; }
        public short Sell2Percent_Increase { get; set; }
        public short Sell3Percent_Increase { get; set; }
        public short Sell4Percent_Increase { get; set; }
        public short Sell5Percent_Increase { get; set; }
        public short Sell6Percent_Increase { get; set; }
        public short Sell7Percent_Increase { get; set; }
        public short Sell8Percent_Increase { get; set; }
        public decimal KasreRial_Increase { get; set; }
    }
}
