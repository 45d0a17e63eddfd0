/*
 * Stores one RasGiri result keyed by Guid: title, description, dates, day and record counts,
 * monthly and total Sood amounts with a percentage, and a total. It is tied to a Tafsil by
 * TafsilGuid and to a document by SanadGuid with its SanadSt type.
 */
using PacketParser.Entities.Interfaces;
using PacketParser.Entities;
using System;
using PacketParser.EventArgs;
using SQLite;

namespace  EntityCache.Entities
{
    public class RasGiri : IRasGiri, IHasGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }
        public string DateSh { get; }
        public DateTime BaseDateM { get; set; }
        public string BaseDateSh { get; }
        public int DayCount { get; set; }
        public int RecordCount { get; set; }
        public decimal Sood_Mounthly { get; set; }
        public decimal Sood_Total { get; set; }
        public float Sood_Percent { get; set; }
        public decimal Total_Sum { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid SanadGuid { get; set; }
        public SanadSt SanadType { get; set; }
        public DateTime Modified { get; set; }
    }
}
