using System;
using PacketParser.Entities;
using SQLite;
using System.IO;

namespace EntityCache.Entities
{
    /// <summary>
    /// One backup job; Title is unique so that each job gets its own folder under BackupPath.
    /// </summary>
    public class BackupSchedule : IBackupSchedule
    {
        public BackupSchedule()
        {
            
        }

        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        [Unique]
        public string Title { get; set; }
        public string ConnectionString { get; set; }
        public BackupType BackupType { get; set; }
        public int Houre { get; set; }
        public DateTime CreateDate { get; set; }

        public string BackupPath { get; set; }

        /// <summary>
        /// Not mapped as a column since it has no setter; Path.Combine throws if BackupPath or
        /// Title is null.
        /// </summary>
        public string CreatePath { get { return Path.Combine(BackupPath, Title); } }
    }
}
