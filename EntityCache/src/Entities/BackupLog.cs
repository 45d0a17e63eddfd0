using System;
using PacketParser.Entities;
using SQLite;
using System.IO;

namespace EntityCache.Entities
{
    /// <summary>
    /// One row per backup attempt or file, found by DPId or FileId through their indexes.
    /// </summary>
    public class BackupLog : IBackupLog
    {
        [PrimaryKey, AutoIncrement]
        public Guid Id { get; set; }
        [Indexed]
        public Guid DPId { get; set; }
        [Indexed]
        public Guid FileId { get; set; }
        public DateTime LastBackup { get; set; }
        /// <summary>
        /// Defaults to the time of construction, so rows loaded from the database overwrite it.
        /// </summary>
        public DateTime LastStateChange { get; set; } = DateTime.Now;
        public string URL { get; set; } = "";
        public string FileName { get; set; } = "";
        public BackupState Status { get; set; }
        public string Path { get; set; }
        public string Message { get; set; }
        public short RetryCount { get; set; }
        public long TotalCrc { get; set; }
        public BackupType BackupType { get; set; }
        public bool IsDelete { get; set; }

        /// <summary>
        /// Not stored; derived from LastBackup each time it is read.
        /// </summary>
        [Ignore]
        public string DateSh { get { return LastBackup.ToPersianDateTime(); } }
        /// <summary>
        /// True only when the file exists and its name ends in ".bak", checked case-insensitively.
        /// </summary>
        [Ignore]
        public bool PathExists { get { return File.Exists(Path) && Path.ToLower().EndsWith(".bak"); } }

        [Ignore]
        public string FileSize
        {
            get
            {
                // File size is read only when PathExists holds; otherwise a fixed message is
                // returned instead of a size.
                if (PathExists)
                {
                    System.IO.FileInfo info = new System.IO.FileInfo(Path);
                    return info.Length.FormatFileSize();
                }
                else
                {
                    return "فایل حذف شده";
                }
            }
        }
    }
}
