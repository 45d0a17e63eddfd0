/*
 * Plain SQLite row keyed by Guid for IChequeBook, holding a SerialNumber, a BankGuid and an
 * IsSaderShode flag.
 */
using PacketParser.Entities;
using System;
using SQLite;
using Entities.Interfaces.Accounting.Cheque;

namespace EntityCache.Entities.Accounting.Cheque
{
    public class ChequeBook : IChequeBook, IHasGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }

        /// <summary>
        /// Modified defaults to the local DateTime.Now when the object is constructed, so a new
        /// instance carries a timestamp even if no caller sets one.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
        public string SerialNumber { get; set; }
        public Guid BankGuid { get; set; }
        public bool IsSaderShode { get; set; }
    }
}
