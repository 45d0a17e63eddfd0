/*
 * A sqlite-net row that implements ISandogh. Code comes first, but Guid is the key through its
 * [PrimaryKey] attribute. TafsilLevelGuid is a Guid column with no link check.
 */
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region ISandogh
    public class Sandogh : ISandogh
    {
        public long Code { get; set; }
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Manfi { get; set; }
        public bool Status { get; set; }
        public Guid TafsilLevelGuid { get; set; }
    }
    #endregion
}
