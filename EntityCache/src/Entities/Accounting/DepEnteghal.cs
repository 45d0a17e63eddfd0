/*
 * A sqlite-net row keyed by Guid that implements IDepEnteghal and stores its values with no logic.
 */
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IDepEnteghal

    public class DepEnteghal : IDepEnteghal
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        public Guid UserGuid { get; set; }
        public int No { get; set; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }
        /// <summary>
        /// DateSh is a string kept beside DateM; the two are not synchronised here, so each must be
        /// set on its own.
        /// </summary>
        public string DateSh { get; set; }
        public DateTime ModifiedM { get; set; }
        public string MashinNo { get; set; }
        public string GirandeName { get; set; }
        public string RanandehName { get; set; }
        /// <summary>
        /// Opaque text to this class; its format is fixed only by whatever writes and reads it.
        /// </summary>
        public string SerializedData { get; set; }
    }
    #endregion
}
