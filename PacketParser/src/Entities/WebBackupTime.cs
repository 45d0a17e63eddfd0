/*
 * Plain data object for one backup time entry under a ParentId: a weekday and a date.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public class WebBackupTime : IBackupTime, IHasGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid ParentId { get; set; }
        public DayOfWeek DayOfWeek { get; set; }
        public DateTime DateTime { get; set; }
        /// <summary>
        /// Get-only and never assigned, so it always reads TimeSpan.Zero.
        /// </summary>
        public TimeSpan Time { get; }
    }
}
