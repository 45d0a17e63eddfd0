/*
 * Has the same shape as WebServiceGroup: Name, Description, Status flag, Guid key and Modified
 * stamp, with no behaviour.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public class WebServiceVahed : IServiceVahed, IHasGuid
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
