/*
 * Holds stock figures for a PRDGuid and DPTGuid pair: a float remaining quantity, plus an average
 * price and remaining total as decimals, along with title, description and status.
 */
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities
{
    public class WebProductType : IProductType
    {
        public System.Guid Guid { get; set; }
        public System.Guid PRDGuid { get; set; }
        public System.Guid DPTGuid { get; set; }
        public float RemQT { get; set; }
        public decimal AvgPrice { get; set; }
        public decimal RemTotalPrice { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public bool Status { get; set; }

        public System.DateTime Modified { get; set; }
    }
}
