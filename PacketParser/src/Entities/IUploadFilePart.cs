/*
 * One part of a file, linked to it by FileId, with its Order, an IsSent flag, a retry count and a
 * NextTry time.
 */
using System;

namespace PacketParser.Entities
{
    public interface IUploadFilePart : IHasGuid
    {
        long Order { get; set; }
        Guid FileId { get; set; }
        short RetryCount { get; set; }
        bool IsSent { get; set; }
        DateTime NextTry { get; set; }
    }
}
