/*
 * Holds a WebOrder as TempOrder for one DepotGuid and CustomerGuid.
 */
using System;
using PacketParser.Entities.Accounting;
using PacketParser.Logic;

namespace PacketParser.Entities.Interfaces
{
    public interface IOrderTemp
    {
        Guid DepotGuid { get; set; }
        Guid CustomerGuid { get; set; }
        WebOrder TempOrder { get; set; }
    }
}
