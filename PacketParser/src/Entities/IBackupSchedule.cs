/*
 * Backup schedule contract with title, connection string, hour, creation date and path; CreatePath
 * is get-only.
 */
using System;

namespace PacketParser.Entities
{
    public interface IBackupSchedule : IHasGuid
    {
        string Title { get; set; }
        string ConnectionString { get; set; }
        int Houre { get; set; }
        DateTime CreateDate { get; set; }
        string BackupPath { get; set; }
        string CreatePath { get; }
    }
}
