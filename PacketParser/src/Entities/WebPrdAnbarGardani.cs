/*
 * Holds a header record: dates, Number, SanadNo, SanadSt, the debit and credit tafsil and moein
 * Guids for the Kasr and Ezafe sides, the user Guid and a description.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace PacketParser.Entities
{
    public class WebPrdAnbarGardani : IPrdAnbarGardani
    {

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public DateTime DateM { get; set; }
        /// <summary>
        /// Getter-only, so outside code, object initializers included, cannot assign it.
        /// </summary>
        public string DateSh { get; }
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
        /// KasrSum and EzafeSum are getter-only, so only this class could give them values.
        /// </summary>
        public decimal KasrSum { get; }
        public decimal EzafeSum { get; }

        public Guid UserGuid { get; set; }
        public string Description { get; set; }
    }
}
