/*
 * Maps an integer Id to a Guid for one DepId and WooEntityType, with a long Crc and a MetaData
 * string.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface IWooMapping
    {
        int DepId { get; set; }
        WooEntityType WooEntityType { get; set; }
        int Id { get; set; }
        Guid Guid { get; set; }
        long Crc { get; set; }
        string MetaData { get; set; }

    }
}
