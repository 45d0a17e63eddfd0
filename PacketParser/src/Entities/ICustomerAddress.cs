/*
 * Address record with State and City held as short codes, plus free-text address and postal code.
 */
namespace PacketParser.Entities
{
    public interface ICustomerAddress : IHasGuid
    {
        short State { get; set; }
        short City { get; set; }
        string Address { get; set; }
        string PostalCode { get; set; }
    }
}
