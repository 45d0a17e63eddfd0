/*
 * Data holder implementing ICheckedSave and IHasGuid, with settable properties and no logic.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;


namespace PacketParser.Entities
{
    public class WebCheckedSave : ICheckedSave, IHasGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid HesabGuid { get; set; }
        public bool IsDebit { get; set; }
        /// <summary>
        /// ReportType is a short with no range check.
        /// </summary>
        public short ReportType { get; set; }
        public DateTime DateM { get; set; }
    }
}
