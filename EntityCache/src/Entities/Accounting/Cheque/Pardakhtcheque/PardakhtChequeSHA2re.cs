/*
 * Holds a single paid-cheque row as a SQLite-net table entity, with columns for the user, the
 * payment date and the Is_Enteghali flag.
 */
using Entities.Interfaces.Accounting.Cheque.Pardakhtcheque;
using PacketParser.Entities;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting.Cheque.Pardakhtcheque
{
    /// <summary>
    /// Paid-cheque record tied to an account through TafsilGuid and MoeinGuid.
    /// </summary>
    public class PardakhtChequeSHA2re : IPardakhtChequeSHA2re, IHasGuid
    {
        /// <summary>
        /// Only Guid is the primary key, so a second row with the same Guid fails to insert.
        /// </summary>
        [PrimaryKey]
        public Guid Guid { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid UserGuid { get; set; }
        public DateTime PardakhtDate { get; set; }
        public bool Is_Enteghali { get; set; }
        /// <summary>
        /// Unlike ChequeBook, Modified has no default and holds DateTime.MinValue until it is set.
        /// </summary>
        public DateTime Modified { get; set; }
    }
}
