/*
 * Description text for a DescSection, with source and destination each given as a TicketTargetEnum
 * kind and a string.
 */
namespace PacketParser.Entities
{
    public interface IDesc : IHasGuid
    {
        DescSection Section { get; set; }
        string Description { get; set; }
        TicketTargetEnum SourceType { get; set; }
        string Source { get; set; }
        TicketTargetEnum DestinationType { get; set; }
        string Destination { get; set; }

    }
}
