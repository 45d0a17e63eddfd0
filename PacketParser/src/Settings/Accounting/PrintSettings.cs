/*
 * Supplies the footer text printed under each kind of document. GetFooterString maps a print type
 * to one of seven settable footer properties, and returns an empty string for CheckPout, BankPout,
 * PrePrint and any value not listed. Each footer starts out as the same notice followed by the
 * Sign block, and assigning a footer replaces that whole text.
 */
namespace PacketParser.Settings.Accounting
{
    public class PrintSettings
    {
        /// <summary>
        /// Two div elements, one floated right and one floated left, each kept 10% from its edge.
        /// The literal is not verbatim, so each escaped \r\n pair ends up as the four characters
        /// backslash, r, backslash, n, the same as the escapes written in the verbatim footer
        /// literals below.
        /// </summary>
        private const string Sign = "\\r\\n\\r\\n<div style=\"float: right; margin-right: 10%;\">امضاء خریدار</div><div style=\"float: left; margin-left: 10%;\">امضاء فروشنده</div>\\r\\n\\r\\n\\r\\n\\r\\n";

        public string GetFooterString(Entities.PrintType printType)
        {
            switch (printType)
            {
                case Entities.PrintType.Sell:
                    return SellFooterString;
                case Entities.PrintType.Buy:
                    return BuyFooterString;
                case Entities.PrintType.BackSell:
                    return BackSellFooterString;
                case Entities.PrintType.BackBuy:
                    return BackBuyFooterString;
                case Entities.PrintType.Reception:
                    return ReceptionFooterString;
                case Entities.PrintType.Payment:
                    return PaymentFooterString;
                case Entities.PrintType.CheckPout:
                    return "";
                case Entities.PrintType.BankPout:
                    return "";
                case Entities.PrintType.PrePrint:
                    return "";
                case Entities.PrintType.PishFactor:
                    return PishFactorFooterString;
                default:
                    return "";
            }
        }
        /// <summary>
        /// Assigning any footer replaces the notice and the Sign block together, so a new value
        /// that should keep the signature labels must carry that markup itself.
        /// </summary>
        public string SellFooterString { get; set; } = @"اجناس فوق صحیح و سالم تحویل خریدار گردید\r\nاجناس فروخته شده به هیچ عنوان پس گرفته نمیشود." + Sign;
        public string BuyFooterString { get; set; } = @"اجناس فوق صحیح و سالم تحویل خریدار گردید\r\nاجناس فروخته شده به هیچ عنوان پس گرفته نمیشود." + Sign;
        public string BackSellFooterString { get; set; } = @"اجناس فوق صحیح و سالم تحویل خریدار گردید\r\nاجناس فروخته شده به هیچ عنوان پس گرفته نمیشود." + Sign;
        public string BackBuyFooterString { get; set; } = @"اجناس فوق صحیح و سالم تحویل خریدار گردید\r\nاجناس فروخته شده به هیچ عنوان پس گرفته نمیشود." + Sign;
        public string ReceptionFooterString { get; set; } = @"اجناس فوق صحیح و سالم تحویل خریدار گردید\r\nاجناس فروخته شده به هیچ عنوان پس گرفته نمیشود." + Sign;
        public string PaymentFooterString { get; set; } = @"اجناس فوق صحیح و سالم تحویل خریدار گردید\r\nاجناس فروخته شده به هیچ عنوان پس گرفته نمیشود." + Sign;
        public string PishFactorFooterString { get; set; } = @"اجناس فوق صحیح و سالم تحویل خریدار گردید\r\nاجناس فروخته شده به هیچ عنوان پس گرفته نمیشود." + Sign;
    }
}
