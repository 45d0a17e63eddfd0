/*
 * Declares a header contract over IHasGuid for a document with dates, numbers, a SanadSt state,
 * paired debit and credit Tafsil and Moein Guids for the Kasr and Ezafe sides, and totals for each
 * side.
 */
using System;
using PacketParser.Settings.Accounting;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IPrdAnbarGardani : IHasGuid
    {
        DateTime DateM { get; set; }
        /// <summary>
        /// DateSh, KasrSum and EzafeSum are get-only here, so implementers compute or supply them
        /// and callers cannot set them through this interface.
        /// </summary>
        string DateSh { get; }
        DateTime DateSabt { get; set; }
        int Number { get; set; }
        int SanadNo { get; set; }
        SanadSt SanadSt { get; set; }
        Guid KasrDebitTafsilGuid { get; set; }
        Guid KasrDebitMoeinGuid { get; set; }
        Guid KasrCreditTafsilGuid { get; set; }
        Guid KasrCreditMoeinGuid { get; set; }
        Guid EzafeDebitTafsilGuid { get; set; }
        Guid EzafeCreditTafsilGuid { get; set; }
        Guid EzafeDebitMoeinGuid { get; set; }
        Guid EzafeCreditMoeinGuid { get; set; }
        decimal KasrSum { get; }
        decimal EzafeSum { get; }
        Guid UserGuid { get; set; }
        string Description { get; set; }
    }
}
