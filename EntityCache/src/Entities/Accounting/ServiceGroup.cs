/*
 * A minimal sqlite-net row keyed by Guid that implements IServiceGroup and holds a name, a
 * description and a Status flag, with no behaviour.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IServiceGroup

    public class ServiceGroup : IServiceGroup
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public bool Status { get; set; }
    }
    #endregion
}
