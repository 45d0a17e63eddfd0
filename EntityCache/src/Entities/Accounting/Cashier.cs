/*
 * Holds a cashier row for sqlite-net, keyed by the [PrimaryKey] Guid; UserGuid is an ordinary
 * column with no link check.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region ICashier
    public class Cashier : IHasGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public Guid UserGuid { get; set; }
        public DateTime Modified { get; set; }
        public string Name { get; set; }
        public string UserName { get; set; }
        public string Pass { get; set; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }
        public bool Status { get; set; }
        /// <summary>
        /// Kept as free text; this class does not parse or check its format.
        /// </summary>
        public string StrCashierTime { get; set; }
    }
    #endregion
}
