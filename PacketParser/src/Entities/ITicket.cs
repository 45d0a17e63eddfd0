/*
 * Describes a ticket header whose source and destination are each a TicketTargetEnum kind plus a
 * string, with a status, a PartGuid link, a second-side text and the last conversation text;
 * DateSh has only a getter.
 */
using System;

namespace PacketParser.Entities
{
    public interface ITicket : IHasGuid
    {
        TicketTargetEnum SourceType { get; set; }
        string Source { get; set; }
        string Title { get; set; }
        DateTime DateM { get; set; }
        string DateSh { get; }
        string Desc { get; set; }
        Guid PartGuid { get; set; }
        TicketTargetEnum DestinationType { get; set; }
        string Destination { get; set; }
        TicketStatusEnum TicketStatus { get; set; }
        string SecondSide { get; set; }
        string DescSecondSide { get; set; }
        DateTime Modified { get; set; }
        string LastConversation { get; set; }        
    }
}
