/*
 * A sqlite-net row keyed by Guid that implements IMoein. KolGuid and CodeKol are independent
 * stored columns, and nothing here keeps them consistent with each other.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IMoein
    public class Moein : IMoein
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public Guid KolGuid { get; set; }
        public long Code { get; set; }
        public bool St { get; set; }
        public string Description { get; set; }
        public ENMahiat Mahiat { get; set; }
        /// <summary>
        /// This member hides the System namespace within the class, so qualified System.X
        /// references written here would not compile.
        /// </summary>
        public bool System { get; set; }
        public bool Peygiri { get; set; }
        public bool Tedadi { get; set; }
        public decimal Account { get; set; }
        public int CodeKol { get; set; }
        public DateTime DateM { get; set; }
        public DateTime Modified { get; set; }
    }
    #endregion
}
