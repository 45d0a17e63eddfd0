/*
 * A named part with a ParentGuid link, a status and a short Index, extending IHasGuid.
 */
using System;

namespace PacketParser.Entities
{
    public interface ITicketPart : IHasGuid
    {
        string Name { get; set; }
        Guid ParentGuid { get; set; }
        string Desc { get; set; }
        bool Status { get; set; }
        short Index { get; set; }        
    }
}
