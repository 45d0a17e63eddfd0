/*
 * A sqlite-net header row keyed by Guid that implements IPrdAnbarGardani. It keeps separate debit
 * and credit Tafsil and Moein Guids for the Kasr side and for the Ezafe side, with a stored total
 * for each. The class holds values only.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IPrdAnbarGardani
    public class PrdAnbarGardani : IPrdAnbarGardani
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public DateTime DateM { get; set; }
        public string DateSh { get; set; }
        public DateTime DateSabt { get; set; }
        public int Number { get; set; }
        public int SanadNo { get; set; }
        public SanadSt SanadSt { get; set; }
        public Guid KasrDebitTafsilGuid { get; set; }
        public Guid KasrDebitMoeinGuid { get; set; }
        public Guid KasrCreditTafsilGuid { get; set; }
        public Guid KasrCreditMoeinGuid { get; set; }
        public Guid EzafeDebitTafsilGuid { get; set; }
        public Guid EzafeCreditTafsilGuid { get; set; }
        public Guid EzafeDebitMoeinGuid { get; set; }
        public Guid EzafeCreditMoeinGuid { get; set; }
        /// <summary>
        /// Stored rather than summed from PrdAnbarGardaniDet rows here, so these stay as last
        /// assigned even when detail rows change.
        /// </summary>
        public decimal KasrSum { get; set; }
        public decimal EzafeSum { get; set; }
        public Guid UserGuid { get; set; }
        public string Description { get; set; }
    }
    #endregion
}
