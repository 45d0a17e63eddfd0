/*
 * Stores a name, telephone, mobile and address text, and a DateM timestamp in a sqlite-net row
 * keyed by Guid, implementing ISanadPrint with no logic.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region ISanadPrint

    public class SanadPrint : ISanadPrint
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Name { get; set; }
        public string Tel { get; set; }
        public string Address { get; set; }
        public string Mob { get; set; }
        public DateTime DateM { get; set; }
    }
    #endregion
}
