namespace PacketParser.PosToPc
{
    /// <summary>
    /// A card terminal's reply to a payment request: which terminal, the masked card number and
    /// the reference numbers of the transaction.
    /// </summary>
    public class PosToPcResponseData
    {
        public string TerminalID { get; set; }
        public string MaskedCardNumber { get; set; }
        public string RefrenceId { get; set; }
        public string RetrievalReferencedNumber { get; set; }
    }
}
