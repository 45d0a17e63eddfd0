/*
 * Describes one entry linked to a header through MasterGuid, with the same source and destination
 * pairs as ITicket and an optional NextDateM whose NextDateSh string has only a getter.
 */
using System;

namespace PacketParser.Entities
{
    public interface ITicketDet : IHasGuid
    {
        Guid MasterGuid { get; set; }
        TicketTargetEnum SourceType { get; set; }
        string Source { get; set; }
        string SourceName { get; set; }
        DateTime DateM { get; set; }
        string DateSh { get; }
        string Desc { get; set; }
        DateTime? NextDateM { get; set; }
        string NextDateSh { get; }
        TicketTargetEnum DestinationType { get; set; }
        string Destination { get; set; }
    }
}
