using System;
using PacketParser.Entities;
using SQLite;
using PacketParser.Entities.Interfaces;

namespace EntityCache.Entities
{
    /// <summary>
    /// Internal type, so only this assembly can map or query it by this class.
    /// </summary>
    class SuggestedBank : ISuggestedBank
    {
        #region ISuggestedBank Members

        /// <summary>
        /// Guid is the only key; saving a second bank with the same Guid replaces it or fails, not
        /// both.
        /// </summary>
        [PrimaryKeyAttribute]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string ShobeCode { get; set; }
        public string AccountNo { get; set; }
        public string BankName { get; set; }
        #endregion
    }
}
