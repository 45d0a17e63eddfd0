/*
 * A sqlite-net row keyed by Guid that implements ICusSelected and stores plain values with no
 * logic.
 */
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region ICusSelected

    public class CusSelected : ICusSelected
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Code { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Nullable, so the column accepts NULL and readers must allow for a missing value.
        /// </summary>
        public short? Type { get; set; }
        public Guid UGuid { get; set; }
        public string Description { get; set; }


    }
    #endregion
}
