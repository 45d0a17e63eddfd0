/*
 * Describes a related document. Only SanadGuid and SanadType can be set; every other member has no
 * setter, so the implementer must compute it.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface ITableRelationShip
    {
        decimal SPrice1 { get; }
        decimal SPrice2 { get; }
        System.Guid SanadGuid { get; set; }
        Document SanadType { get; set; }
        string DateSh { get; }
        string CustomerFullName { get; }
        decimal Sum { get; }
        string Code { get; }
        string Description { get; }
        decimal SanadPrice { get; }
    }
}
