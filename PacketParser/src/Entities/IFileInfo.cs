/*
 * File metadata that extends IHasGuid: CRC, length, name, modification time, part, subdirectory,
 * status and EntityGuid. LocalFullPath and FullPath are get-only.
 */
using System;


namespace PacketParser.Entities
{
    public interface IFileInfo : IHasGuid
    {
        long Crc { get; set; }
        long FileLen { get; set; }
        string FileName { get; set; }
        string LocalFullPath { get; }
        string FullPath { get; }
        DateTime Modified { get; set; }
        FileManagement_Parts Part { get; set; }
        string SubDirectory { get; set; }
        bool Status { get; set; }
        Guid EntityGuid { get; set; }
    }
}
