/*
 * Describes one log entry: its DateM, message, UserDescription and the LogPart it belongs to.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface ILog : IHasGuid
    {
        DateTime DateM { get; set; }
        string Message { get; set; }
        string UserDescription { get; set; }
        LogPartEnum LogPart { get; set; }
    }
}
