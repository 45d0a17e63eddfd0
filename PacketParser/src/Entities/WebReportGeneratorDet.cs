/*
 * A flat record of a ParameterName with a RepGuid key, a short Order and a bool Status, plus its
 * own Guid and Modified stamp.
 */
using System;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities
{
    public class WebReportGeneratorDet : IReportGeneratorDet, IHasGuid
    {
        #region Implementation of IEntity

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid RepGuid { get; set; }
        public string ParameterName { get; set; }
        /// <summary>
        /// Order is a short, so positions cannot exceed 32767.
        /// </summary>
        public short Order { get; set; }
        public bool Status { get; set; }

        #endregion
    }
}
