namespace PacketParser.Settings.Host
{
    /// <summary>
    /// The last Id2 the host saved for each document kind; new local numbers continue after them.
    /// </summary>
    public class LastSavedNumbers
    {
        public int LastReceptionId2 { get; set; }
        public int LastPardakhtId2 { get; set; }
        public int LastOrderSellId2 { get; set; }
        public int LastOrderBuyId2 { get; set; }
        public int LastOrderBackBuyId2 { get; set; }
        public int LastOrderBackSellId2 { get; set; }
        public int LastPishFactorId2 { get; set; }
        public int LastZayeatId2 { get; set; }
        public int LastAmaniVorodId2 { get; set; }
        public int LastAmaniKhorojId2 { get; set; }
    }
}
