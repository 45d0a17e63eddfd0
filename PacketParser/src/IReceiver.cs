/*
 * Declares one asynchronous handler that takes a received Packet with its connection id and
 * ConnectionData and returns a Task.
 */
using PacketParser;
using PacketParser.Entities;
using System.Threading.Tasks;

namespace PacketParser
{
    interface IReceiver
    {
        Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection);
    }
}
