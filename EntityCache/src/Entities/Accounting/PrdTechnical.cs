/*
 * Holds a code, a name and a short type value linked to a product through ProductGuid.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IPrdTechnical
    public class PrdTechnical : IPrdTechnical
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public short TechnicalType { get; set; }
        public Guid ProductGuid { get; set; }
        /// <summary>
        /// Has no [PrimaryKey] attribute, so sqlite-net maps it as an ordinary column.
        /// </summary>
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
    }
    #endregion

}
