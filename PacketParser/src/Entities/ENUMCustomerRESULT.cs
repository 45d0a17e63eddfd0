/*
 * Int result codes; Success is 1, Failur has no initializer and takes 2.
 */
namespace PacketParser.Entities
{
    public enum ENUMCustomerRESULT : int
    {
        Success = 1,
        Failur
    }
}
