/*
 * Holds a CustomerGuid, a date with a read-only string form, name, gender and contact fields such
 * as Email and Mob, a message text, and SMS id and status values.
 */
using System;

namespace PacketParser.Entities
{
    public interface ISend2Friend : IHasGuid
    {
        Guid CustomerGuid { get; set; }        
        DateTime DateM { get; set; }
        string DateSh { get; }
        string Email { get; set; }
        string Family { get; set; }
        short Gender { get; set; }
        string Ip { get; set; }
        string Message { get; set; }
        string Mob { get; set; }
        string Name { get; set; }
        long SmsId { get; set; }
        short SmsSt { get; set; }
        int Type { get; set; }
    }
}
