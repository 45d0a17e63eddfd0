/*
 * Pairs a decimal Price with its EnPriceType; the parameterless constructor leaves Price at zero
 * and the type at its default.
 */
namespace PacketParser.Entities
{
    public class PriceManager
    {
        public PriceManager(EnPriceType priceType, decimal price)
        {
            Price = price;
            PriceType = priceType;
        }

        public PriceManager() { }

        public EnPriceType PriceType { get; set; }
        public decimal Price { get; set; }
    }
}
