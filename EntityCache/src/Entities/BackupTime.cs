using System;
using PacketParser.Entities;
using SQLite;

namespace EntityCache.Entities
{
    /// <summary>
    /// A run time for a schedule, linked through ParentId.
    /// </summary>
    public class BackupTime : IBackupTime
    {
        #region IBackupTime Members
        [PrimaryKey]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }
        public Guid ParentId { get; set; }
        public DayOfWeek DayOfWeek { get; set; }
        public DateTime DateTime { get; set; }
        /// <summary>
        /// Only the time of day is used, e.g. a DateTime holding 14:30 on any date gives 14:30:00.
        /// </summary>
        [Ignore]
        public TimeSpan Time { get { return DateTime.TimeOfDay; } }
        #endregion
    }
}
