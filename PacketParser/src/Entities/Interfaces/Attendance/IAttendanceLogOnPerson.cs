/*
 * Declares a read-write contract over IHasGuid for one logged entry tied to a DeviceGuid. It holds
 * ids, a LogTime, UserId and DoorId, status and verify-mode strings, a JobCode, AntiPassv text and
 * an IpAddress string.
 */
using System;

namespace PacketParser.Entities.Interfaces.Attendance
{
    public interface IAttendanceLogOnPerson : IHasGuid
    {
        Guid DeviceGuid { get; set; }
        int PartitionId { get; set; }
        int TransactionId { get; set; }
        DateTime LogTime { get; set; }
        long UserId { get; set; }
        int DoorId { get; set; }
        string AttendanceStatus { get; set; }
        string VerifyMode { get; set; }
        int JobCode { get; set; }
        string AntiPassv { get; set; }
        /// <summary>
        /// Photo is a byte array reference, so it may be null, and the array is shared rather than
        /// copied unless an implementer copies it.
        /// </summary>
        byte[] Photo { get; set; }
        string IpAddress { get; set; }
    }
}
