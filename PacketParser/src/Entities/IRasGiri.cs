/*
 * Describes a record with a date and a base date, each with a read-only string form, day and
 * record counts, monthly and total amounts, a percentage, and links to a Tafsil and a Sanad.
 */
using System;

namespace PacketParser.Entities
{
    public interface IRasGiri : IHasGuid
    {
        Guid Guid { get; set; }
        string Title { get; set; }
        string Description { get; set; }
        DateTime DateM { get; set; }
        string DateSh { get; }
        DateTime BaseDateM { get; set; }
        string BaseDateSh { get; }
        int DayCount { get; set; }
        int RecordCount { get; set; }
        decimal Sood_Mounthly { get; set; }
        decimal Sood_Total { get; set; }
        /// <summary>
        /// Sood_Percent is a float while the amounts beside it are decimal.
        /// </summary>
        float Sood_Percent { get; set; }
        decimal Total_Sum { get; set; }
        Guid TafsilGuid { get; set; }
        Guid SanadGuid { get; set; }
        SanadSt SanadType { get; set; }
        DateTime Modified { get; set; }
    }
}
