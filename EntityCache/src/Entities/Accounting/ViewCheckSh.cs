/*
 * A sqlite-net row keyed by Guid that implements IViewCheckSh and holds check data as stored
 * columns.
 */
using PacketParser.Entities;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IViewCheckSh
    public class ViewCheckSh : IViewCheckSh
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public string Number { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// Status and ST are separate columns and are not synchronised here.
        /// </summary>
        public short Status { get; set; }
        public string DateSarresid { get; set; }
        public string BankName { get; set; }
        public string ST { get; set; }
        public string CustomerFullName { get; set; }
        public string PardakhtDate { get; set; }
        public int IDSanad { get; set; }
        public Guid GuidSanad { get; set; }
        public bool Aval2re { get; set; }
        /// <summary>
        /// The DateTime form of DateSarresid; PardakhtDate has only the string form.
        /// </summary>
        public DateTime DateSarresidM { get; set; }
        public string PardakhtDesc { get; set; }
        public DateTime Modified { get; set; }
    }
    #endregion
}
