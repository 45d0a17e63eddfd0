/*
 * A sqlite-net row keyed by Guid that implements IProductType and ties a product to a depot
 * through PRDGuid and DPTGuid.
 */
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IProductType
    public class ProductType : IProductType
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid PRDGuid { get; set; }
        public Guid DPTGuid { get; set; }

        /// <summary>
        /// RemQT, AvgPrice and RemTotalPrice are stored values; this class never recalculates
        /// AvgPrice from the other two.
        /// </summary>
        public float RemQT { get; set; }

        public decimal AvgPrice { get; set; }

        public decimal RemTotalPrice { get; set; }

        public string Title { get; set; }
        public string Description { get; set; }
        public bool Status { get; set; }
    }
    #endregion
}
