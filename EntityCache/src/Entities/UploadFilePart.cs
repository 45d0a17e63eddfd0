using System;
using PacketParser.Entities;
using SQLite;
using PacketParser.Entities.Interfaces;

namespace EntityCache.Entities
{
    public partial class UploadFilePart : IUploadFilePart
    {
        #region IUploadFilePart Members
        /// <summary>
        /// One chunk of an upload, linked to its file by FileId.
        /// </summary>
        [Indexed]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// Auto-incremented key, so insertion order gives the order of chunks.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public long Order { get; set; }
        [Indexed]
        public Guid FileId { get; set; }
        public byte[] Bytes { get; set; }
        public short RetryCount { get; set; }
        public bool IsSent { get; set; }
        /// <summary>
        /// Defaults to now, so a new part is eligible for sending at once.
        /// </summary>
        public DateTime NextTry { get; set; } = DateTime.Now;
        #endregion
    }
}
