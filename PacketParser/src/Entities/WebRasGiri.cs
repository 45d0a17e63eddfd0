/*
 * Holds a header record with its dates, counts, totals, linked document ids and a list of
 * WebRasGiriDet items. DateSh and BaseDateSh are not stored; each read recomputes them from DateM
 * and BaseDateM through Calendar.MiladiToCalture. Five read-only members always return zero, and
 * settable fields beside them hold the stored values.
 */
using PacketParser;
using PacketParser.Entities.Interfaces;
using SharedPerformanceEntites.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PacketParser.Entities
{
    public class WebRasGiri: IRasGiri, IHasGuid
    {
        private SanadSt _sanadType;
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }
        public string DateSh => Calendar.MiladiToCalture(DateM);

        /// <summary>
        /// Always returns 0 and has no setter; the settable count is DayCount.
        /// </summary>
        public int DayCounts => 0;

        public DateTime BaseDateM { get; set; }
        public string BaseDateSh => Calendar.MiladiToCalture(BaseDateM);
        public int DayCount { get; set; }
        public int RecordCount { get; set; }
        public decimal Sood_Mounthly { get; set; }
        public decimal Sood_Total { get; set; }
        public float Sood_Percent { get; set; }
        public decimal Total_Sum { get; set; }
        /// <summary>
        /// RecordCounts, SoodMonthly, SoodTotal and TotalSum also always return 0. RecordCount,
        /// Sood_Mounthly, Sood_Total and Total_Sum hold the stored values.
        /// </summary>
        public int RecordCounts => 0;
        public decimal SoodMonthly => 0;
        public decimal SoodTotal => 0;
        public float SoodPercent { get; set; }
        public decimal TotalSum => 0;
        public int HId { get; set; }
        public short Htype { get; set; }
        public int SanadID { get; set; }
        public Guid SanadGuid { get; set; }
        /// <summary>
        /// The interface property and the public SanadType share the same field,
        /// so both always hold the same value.
        /// </summary>
        SanadSt IRasGiri.SanadType { get => _sanadType; set => _sanadType = value; }
        public SanadSt SanadType { get => _sanadType; set => _sanadType = value; }
        public List<WebRasGiriDet> Items { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        public WebRasGiri()
        {

        }
    }
}
