/*
 * Declares a read-write row contract over IHasGuid holding a MasterGuid, an HGuid with a short
 * HType beside it, and a description.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ICusSelectedDetList : IHasGuid
    {
        Guid HGuid { get; set; }
        short HType { get; set; }
        Guid MasterGuid { get; set; }
        string Description { get; set; }
    }
}
