/*
 * A sqlite-net row keyed by Guid that implements IResid. It holds product details, a party given
 * by TafsilGuid and HType, and money fields. Date1, Date2, I1, I2 and T1 to T5 are generically
 * named slots whose meaning is set by the code that uses them.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IResid
    public class Resid : IResid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public long ID2 { get; set; }
        public DateTime DateM { get; set; }
        public string Description { get; set; }
        public DateTime Date1 { get; set; }
        public DateTime Date2 { get; set; }
        public int I1 { get; set; }
        public int I2 { get; set; }
        public Guid GuidVahed { get; set; }
        public string T1 { get; set; }
        public string T2 { get; set; }
        public string T3 { get; set; }
        public string T4 { get; set; }
        public string T5 { get; set; }

        public ResidState State { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// A float, so whole quantities above 2^24 can no longer be stored exactly.
        /// </summary>
        public float Qt { get; set; }
        /// <summary>
        /// Price, Beyane and Mandeh are separate stored decimals; nothing here derives Mandeh from
        /// the other two.
        /// </summary>
        public decimal Beyane { get; set; }
        public decimal Mandeh { get; set; }
        public Guid PrdGuid { get; set; }
        public string PrdModel { get; set; }
        public string PrdColor { get; set; }
        public string PrdSerial { get; set; }
        public Guid TafsilGuid { get; set; }
        public HesabType HType { get; set; }
        public string Problems { get; set; }
        public string Darkhast { get; set; }
    }

    #endregion
}
