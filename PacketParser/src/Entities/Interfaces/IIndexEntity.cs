/*
 * Links a WordId to an EntityGuid, and as an ISqlServeModel it must also name its own table.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface IIndexEntity : ISqlServeModel
    {
        int WordId { get; set; }
        Guid EntityGuid { get; set; }
    }
}
