/*
 * Four int status codes numbered 101 to 104 in declaration order.
 */
using PacketParser.Entities;

namespace PacketParser.Entities
{
    public enum ENCheckSHStatus : int
    {
        Pardakhtani = 101,

        vosolShode = 102,

        BargashtShode = 103,

        BatelShode = 104

    }
}
