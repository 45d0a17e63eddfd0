/*
 * Keeps, for one HashId, separate lists of received and sent log details. The lists have no
 * setter, so callers fill them in place.
 */
using System.Collections.Generic;

namespace PacketParser.Entities.Interfaces
{
    public interface IConnectionLogger
    {
        int HashId { get; set; }
        List<ConnectionLoggerDets> LogReceivedDets { get; }
        List<ConnectionLoggerDets> LogSendDets { get; }
    }
}
