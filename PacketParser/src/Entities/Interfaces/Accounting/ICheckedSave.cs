/*
 * For one HesabGuid, records a report type, an IsDebit flag and a date.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ICheckedSave : IHasGuid
    {
        Guid HesabGuid { get; set; }
        bool IsDebit { get; set; }
        short ReportType { get; set; }
        DateTime DateM { get; set; }
    }
}
