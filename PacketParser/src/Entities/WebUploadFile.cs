using System;

namespace PacketParser.Entities
{
    public class WebUploadFile : IUploadFile, IHasGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// file id...
        /// </summary>
        public Guid Id { get; set; }
        public string Name { get; set; }
        public long Crc { get; set; }
        public FileManagement_Parts FileManagementParts { get; set; }
        /// <summary>
        /// min size part by byte unit
        /// </summary>
        public int MinChunk { get; set; }
        /// <summary>
        /// max byee size chunk
        /// </summary>
        public int MaxChunk { get; set; }
        /// <summary>
        /// if file exist for download. if need upload null is. 
        /// </summary>
        public string UrlPath { get; set; }

        /// <summary>
        /// The setters apply no bounds, so callers must keep PartSent within PartCount.
        /// </summary>
        public int PartCount { get; set; }
        public int PartSent { get; set; }
        public string SubDirectory { get; set; }
        /// <summary>
        /// Declared as short, so the count can hold at most 32767.
        /// </summary>
        public short RetryCount { get; set; }
        public DateTime InsertTime { get; set; }
        public string DateSh { get; }
        
        public Guid EntityGuid { get; set; }
    }
}
