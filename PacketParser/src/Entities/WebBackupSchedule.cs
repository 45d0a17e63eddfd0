/*
 * Plain data object for a backup schedule: title, connection string, Houre, creation date and
 * backup path.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public class WebBackupSchedule : IBackupSchedule, IHasGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Title { get; set; }
        public string ConnectionString { get; set; }
        public int Houre { get; set; }
        public DateTime CreateDate { get; set; }
        public string BackupPath { get; set; }
        /// <summary>
        /// Get-only and never assigned, so it always reads null.
        /// </summary>
        public string CreatePath { get; }
    }
}
