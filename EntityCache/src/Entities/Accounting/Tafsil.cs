/*
 * A sqlite-net row keyed by Guid that implements ITafsil; Account is a stored decimal and is not
 * summed from other rows here.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region ITafsil
    public class Tafsil : ITafsil
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public string  Name { get; set; }
        public long Code { get; set; }
        public bool Status { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// This property hides the System namespace inside the class, so qualified System.X names
        /// written here would resolve to this bool.
        /// </summary>
        public bool System { get; set; }
        public Guid TafsilLevelGuid { get; set; }
        public HesabType HType { get; set; }
        public decimal Account { get; set; }
        public DateTime DateM { get; set; }
        public DateTime Modified { get; set; }
    }
    #endregion
}
