/*
 * Describes a file tracked in parts: a Crc value, MinChunk and MaxChunk bounds, PartCount and
 * PartSent counters, a retry count, an insert time and the EntityGuid it belongs to.
 */
using PacketParser.Settings;
using System;

namespace PacketParser.Entities
{
    public interface IUploadFile : IHasGuid
    {
        Guid Id { get; set; }
        string Name { get; set; }
        long Crc { get; set; }               
        FileManagement_Parts FileManagementParts { get; set; }
        int MinChunk { get; set; }
        int MaxChunk { get; set; }
        string UrlPath { get; set; }
        int PartCount { get; set; }
        int PartSent { get; set; }
        string SubDirectory { get; set; }
        short RetryCount { get; set; }
        DateTime InsertTime { get; set; }
        string DateSh { get; }
        Guid EntityGuid { get; set; }
    }
}
