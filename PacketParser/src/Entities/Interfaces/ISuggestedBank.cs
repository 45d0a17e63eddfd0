/*
 * Holds a bank name, branch code and account number, all as strings.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface ISuggestedBank : IHasGuid
    {
        string ShobeCode { get; set; }
        string AccountNo { get; set; }
        string BankName { get; set; }
    }
}
