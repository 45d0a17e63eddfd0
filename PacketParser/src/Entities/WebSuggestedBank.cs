/*
 * Holds a ShobeCode, an AccountNo and a BankName as strings beside Guid and Modified. Keeping the
 * account number as text preserves any leading zeros.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public class WebSuggestedBank : ISuggestedBank, IHasGuid
    {
        #region Implementation of IEntity

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        #endregion

        #region Implementation of ISuggestedBank

        public string ShobeCode { get; set; }
        public string AccountNo { get; set; }
        public string BankName { get; set; }

        #endregion
    }
}
