/*
 * A data holder that links BazaryabGuid, CustGuid and MantagheGuid under its own Guid key, with a
 * description; it defines only properties, which are stored as given.
 */
using EntityCache.Entities;
using PacketParser.Entities;
using System;
using PacketParser;
using PacketParser.BusinessLayer;
using EntityCache.Business.Accounting;
using Nito.AsyncEx;

namespace EntityCache.Business
{
    public class BazaryabCustBusiness : Serializable<BazaryabCustBusiness>, IBazaryabCust
    {
        #region properties

        public Guid BazaryabGuid { get; set; }
        public Guid CustGuid { get; set; }
        public string Description { get; set; }
        public Guid Guid { get; set; }
        public Guid MantagheGuid { get; set; }
        #endregion




    }
}
