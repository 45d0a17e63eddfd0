/*
 * A sqlite-net row keyed by Guid that implements IViewCheckM and holds check fields as stored
 * columns with no logic.
 */
using PacketParser.Entities;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IViewCheckM
    public class ViewCheckM : IViewCheckM
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public string BankName { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// Status is a short number and STName a separate string; nothing here keeps them
        /// consistent.
        /// </summary>
        public short Status { get; set; }
        public string STName { get; set; }
        public string DateSanad { get; set; }
        /// <summary>
        /// Each date appears as a string and again as a DateTime with an M suffix. The pairs are
        /// independent columns, so updating one does not change the other.
        /// </summary>
        public DateTime DateSanadM { get; set; }
        public string DateCheck { get; set; }
        public DateTime DateCheckM { get; set; }
        public string DateBargashtORVosol { get; set; }
        public DateTime DateBargashtORVosolM { get; set; }
        /// <summary>
        /// Has no DateTime twin, so it can only be compared as text.
        /// </summary>
        public string DateToPlace { get; set; }
        public string Place { get; set; }
        public string Description { get; set; }
        public string Number { get; set; }
        public int IDSanad { get; set; }
        public Guid GuidSanad { get; set; }
        public Guid PardakhtGuid { get; set; }
        public bool Personal { get; set; }
        public string HesabNum { get; set; }
        public string CustomerFullName { get; set; }
        public bool Aval2re { get; set; }
        public long PoshtNomreh { get; set; }
        public Guid VisitorGuid { get; set; }
        public DateTime Modified { get; set; }
   
      
    }
    #endregion

}
