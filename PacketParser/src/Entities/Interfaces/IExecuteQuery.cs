/*
 * Carries a single query text as a settable string.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IExecuteQuery
    {
        string Query { get; set; }
    }
}
