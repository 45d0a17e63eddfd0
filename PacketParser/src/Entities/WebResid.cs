/*
 * Flat entity behind IResid holding dates, a ResidState, the amounts Price, Beyane and Mandeh,
 * product text fields and a TafsilGuid with its HesabType. No member is computed from another.
 */
using System;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities
{
    public class WebResid : IResid, IHasGuid
    {
        #region Implementation of IEntity

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        #endregion

        #region Implementation of IResid

        /// <summary>
        /// ID2 is a long number stored apart from the Guid key, and this class does not relate the
        /// two.
        /// </summary>
        public long ID2 { get; set; }
        public DateTime DateM { get; set; }
        public string Description { get; set; }
        public DateTime Date1 { get; set; }
        public DateTime Date2 { get; set; }
        public Guid GuidVahed { get; set; }
        public ResidState State { get; set; }
        public decimal Price { get; set; }
        public float Qt { get; set; }
        public decimal Beyane { get; set; }
        /// <summary>
        /// Mandeh is stored exactly as assigned; it is not kept in step with Price or Beyane here.
        /// </summary>
        public decimal Mandeh { get; set; }
        public Guid PrdGuid { get; set; }
        public string PrdModel { get; set; }
        public string PrdColor { get; set; }
        public string PrdSerial { get; set; }
        public Guid TafsilGuid { get; set; }
        public HesabType HType { get; set; }
        public string Problems { get; set; }
        public string Darkhast { get; set; }

        #endregion
    }
}
