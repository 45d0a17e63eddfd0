/*
 * A named group entry with a Description and a Status flag, keyed by Guid and stamped with
 * Modified. It has the same shape as WebServiceVahed.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public class WebServiceGroup : IServiceGroup, IHasGuid
    {
        #region Implementation of IEntity

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public bool Status { get; set; }

        #endregion
    }
}
