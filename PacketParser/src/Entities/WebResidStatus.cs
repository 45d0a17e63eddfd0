/*
 * A named status entry with a Status flag and a description, keyed by Guid and stamped with
 * Modified. It carries data only.
 */
using System;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities
{
    public class WebResidStatus : IResidStatus, IHasGuid
    {
        #region Implementation of IEntity

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        #endregion

        #region Implementation of IResidStatus

        public string Name { get; set; }
        public bool Status { get; set; }
        public string Description { get; set; }

        #endregion
    }
}
