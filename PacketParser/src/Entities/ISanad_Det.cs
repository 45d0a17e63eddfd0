/*
 * Describes one line with Moein and Tafsil links, Debit and Credit amounts and a quantity;
 * MasterGuid points to its header, and MasterSanad names another record whose Document kind is
 * held in MasterType.
 */
using System;

namespace PacketParser.Entities
{
    public interface ISanad_Det : IHasGuid
    {
        Guid MoeinGuid { get; set; }
        Guid TafsilGuid { get; set; }
        decimal Debit { get; set; }
        decimal Credit { get; set; }
        Guid DecimalGuid { get; set; }
        double Qt { get; set; }
        string Description { get; set; }
        Guid MasterGuid { get; set; }
        int SanadNo { get; set; }
        Guid MasterSanad { get; set; }
        Document MasterType { get; set; }
    }
}
