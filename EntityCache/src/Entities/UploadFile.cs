using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using SQLite;
using System;

namespace EntityCache.Entities
{
 /// <summary>
 /// Tracks one file being uploaded in parts; Id is the key, Guid is a separate indexed lookup.
 /// </summary>
 public class UploadFile:IUploadFile
    {
        [PrimaryKey]
        public Guid Id { get; set; }
        [Indexed]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Name { get; set; }
        public long Crc { get; set; }
        public FileManagement_Parts FileManagementParts { get; set; }

        /// <summary>
        /// PartSent against PartCount gives progress, e.g. 3 of 10 parts sent.
        /// </summary>
        public int MinChunk { get; set; }
        public int MaxChunk { get; set; }
        public string UrlPath { get; set; }
        public int PartCount { get; set; }
        public int PartSent { get; set; }
        public string SubDirectory { get; set; }
        public short RetryCount { get; set; }

        /// <summary>
        /// Defaults to the construction time; loading a row overwrites it with the stored value.
        /// </summary>
        public DateTime InsertTime { get; set; } = DateTime.Now;
        /// <summary>
        /// Shows the insert time as a Persian date plus 24-hour time, e.g. "date - 14:05:09".
        /// </summary>
        [Ignore]
        public string DateSh => $"{InsertTime.ToPersianDate()} - {InsertTime.ToString("HH:mm:ss")}";

        public Guid EntityGuid { get; set; }
    }
}
