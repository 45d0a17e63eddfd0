/*
 * Describes one numbered part of an upload file, tied to its file by FileId, with its send state
 * and retry fields.
 */
using System;

namespace PacketParser.Entities
{
    public class WebUploadFilePart : IUploadFilePart, IHasGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public long Order { get; set; }
        public Guid FileId { get; set; }
        public short RetryCount { get; set; }
        public bool IsSent { get; set; }
        public DateTime NextTry { get; set; }
    }
}
