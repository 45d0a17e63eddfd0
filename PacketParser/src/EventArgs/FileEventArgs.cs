using System;
using System.Collections.Generic;
using PacketParser.Entities;

namespace PacketParser.EventArgs
{
    /// <summary>
    /// Asks the other side to join the uploaded parts (PartNames, in order) into FileName.
    /// </summary>
    public class FileCommitRequestEventArgs : BaseEventArgs
    {
        public long Crc { get; set; }
        public FileManagement_Parts FilePart { get; set; }
        public List<string> PartNames { get; set; }
        public string FileName { get; set; }
        public Guid FileGuid { get; set; }
        public Guid EntityGuid { get; set; }
    }

    public class FileCommitResponseEventArgs : BaseEventArgs
    {
        public long Crc { get; set; }
        public string FileName { get; set; }
        public string Message { get; set; }
        public bool Success { get; set; }
        public string Url { get; set; }
        public Guid FileGuid { get; set; }
    }

    /// <summary>
    /// Result of writing file parts: one message and success flag per part name.
    /// </summary>
    public class FileWriteResponseEventArgs : BaseEventArgs
    {
        public List<string> Messages { get; set; }
        public List<string> PartNames { get; set; }
        public List<bool> Successes { get; set; }
    }
}
