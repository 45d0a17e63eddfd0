/*
 * Describes a bank row as sqlite-net maps it. Each public auto-property becomes a column of the
 * table created from this class. The [PrimaryKey] Guid is the key used to insert, replace, find
 * and delete rows. The class only holds data and computes nothing, so keeping the values
 * consistent is up to the code that fills them.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IBanks
    public class Banks : IBank
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public bool Status { get; set; }
        public bool IsPos { get; set; }
        public long Code { get; set; }
        public string Name { get; set; }
        public string Shobe { get; set; }
        public string ShobeCode { get; set; }
        public string HesabNo { get; set; }
        public string HesabType { get; set; }
        public string Tel1 { get; set; }
        public string Tel2 { get; set; }
        public string Fax { get; set; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }

        public bool Manfi { get; set; }
        public string DarandeName { get; set; }
        public string DarandeTel { get; set; }
        public string DarandeADD { get; set; }
        public string VName { get; set; }
        public string VFName { get; set; }
        public string VShenas { get; set; }
        public string VMeli { get; set; }
        public string VPosti { get; set; }
        public string VTel { get; set; }
        public string VAdd { get; set; }

        public string ParentFullCode { get; set; }

        public string PortName { get; set; }
        public EnumConnectionType ConnectionType { get; set; }
        public long PortSpeed { get; set; }

        /// <summary>
        /// A plain Guid column with no foreign key, so nothing here checks that a matching row
        /// exists.
        /// </summary>
        public Guid TafsilLevelGuid { get; set; }
        public double PosMultiplier { get; set; }
    }
    #endregion
}
