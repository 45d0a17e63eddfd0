/*
 * A sqlite-net row keyed by Guid that implements IKol; GroupGuid is a Guid column with no link
 * check.
 */
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IKol
    public class Kol : IKol
    {
        
        
        [PrimaryKey]
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public Guid GroupGuid { get; set; }
        
        public int Code { get; set; }
        public bool St { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// A member named System hides the System namespace inside this class, so a qualified name
        /// such as System.Guid written here would bind to this bool.
        /// </summary>
        public bool System { get; set; }
        public decimal Account { get; set; }
        public DateTime DateM { get; set; }
        public DateTime Modified { get; set; }
    }
    #endregion
}
