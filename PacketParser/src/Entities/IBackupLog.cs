/*
 * Contract for one backup log entry that has a Guid Id and does not extend IHasGuid. DateSh,
 * FileSize and PathExists are get-only, so callers can read them but cannot assign them through
 * this contract.
 */
using System;

namespace PacketParser.Entities
{
    public interface IBackupLog
    {
        Guid Id { get; set; }
        Guid DPId { get; set; }
        Guid FileId { get; set; }
        DateTime LastBackup { get; set; }
        BackupState Status { get; set; }
        string Path { get; set; }
        DateTime LastStateChange { get; set; }
        string Message { get; set; }
        /// <summary>
        /// RetryCount is a short, so it cannot go above 32767.
        /// </summary>
        short RetryCount { get; set; }
        long TotalCrc { get; set; }
        string URL { get; set; }
        string FileName { get; set; }
        BackupType BackupType { get; set; }
        bool IsDelete { get; set; }
        String DateSh { get; }
        String FileSize { get; }
        bool PathExists { get; }
    }
}
