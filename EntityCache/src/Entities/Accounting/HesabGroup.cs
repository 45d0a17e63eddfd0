/*
 * A sqlite-net row keyed by Guid that implements IHesabGroup.
 */
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IHesabGroup
    public class HesabGroup : IHesabGroup
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public Guid TypeGuid { get; set; }
        public bool Status { get; set; }
        /// <summary>
        /// Count and Sum are stored columns. This class does not compute them from other rows, so
        /// they hold whatever was last assigned.
        /// </summary>
        public int Count { get; set; }
        public decimal Sum { get; set; }


    }
    #endregion
}
