/*
 * Describes files tracked by the cache in two parallel tables: FileInfo for ordinary records, and
 * FileInfoReTryDownload, which adds a retry counter and a next-attempt time. Both carry size,
 * checksum, URL, owning entity and status. Both declare a unique composite index over file name,
 * part and sub-directory.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using SQLite;
using System;
using System.IO;
namespace EntityCache.Entities
{
    public class FileInfo : PacketParser.Entities.Serializable<PacketParser.Entities.IFileInfo>, PacketParser.Entities.IFileInfo, PacketParser.Entities.IHasGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public long Crc { get; set; }
        public long FileLen { get; set; }
        /// <summary>
        /// Column 0 of ix_fileInfo, so with Part and SubDirectory it forms the unique key; the same
        /// name may repeat under another part or sub-directory.
        /// </summary>
        [Indexed(Name = "ix_fileInfo", Order = 0, Unique = true)]
        public string FileName { get; set; }
        [Indexed(Name = "ix_fileInfo", Order = 1, Unique = true)]
        public FileManagement_Parts Part { get; set; }
        public bool Status { get; set; }
        public Guid EntityGuid { get; set; }
        /// <summary>
        /// Neither path is stored, so both must be filled in again after a row is read back.
        /// </summary>
        [Ignore]
        public string LocalFullPath { get; set; }
        [Ignore]
        public string FullPath { get; set; }
        [Indexed]
        public DateTime Modified { get; set; }
        public string Url { get; set; }
        /// <summary>
        /// Defaults to an empty string rather than null because SQLite treats NULLs in a unique
        /// index as distinct, so two rows with a null sub-directory would never collide.
        /// </summary>
        [Indexed(Name = "ix_fileInfo", Order = 2, Unique = true)]
        public string SubDirectory { get; set; } = "";
    }
    public class FileInfoReTryDownload : PacketParser.Entities.Serializable<PacketParser.Entities.IFileInfo>, PacketParser.Entities.IFileInfo, PacketParser.Entities.IHasGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public long Crc { get; set; }
        public long FileLen { get; set; }
        [Indexed(Name = "ix_fileInfo", Order = 0, Unique = true)]
        public string FileName { get; set; }
        [Indexed(Name = "ix_fileInfo", Order = 1, Unique = true)]
        public FileManagement_Parts Part { get; set; }
        public bool Status { get; set; }
        public Guid EntityGuid { get; set; }
        [Ignore]
        public string LocalFullPath { get; set; }
        [Ignore]
        public string FullPath { get; set; }
        [Indexed]
        public DateTime Modified { get; set; }
        public string Url { get; set; }
        /// <summary>
        /// Indexed, which lets pending retries be filtered or ordered by how many attempts they
        /// have had.
        /// </summary>
        [Indexed]
        public int ReTryCount { get; set; }
        public DateTime NextTryCount { get; set; }
        [Indexed(Name = "ix_fileInfo", Order = 2, Unique = true)]
        public string SubDirectory { get; set; } = "";
    }
}
