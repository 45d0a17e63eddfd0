/*
 * Declares a read-write contract over IHasGuid for one logged alarm entry tied to a DeviceGuid,
 * with partition and transaction ids, LogTime, UserId, DoorId, AlarmType text and an IpAddress
 * string.
 */
using System;

namespace PacketParser.Entities.Interfaces.Attendance
{
    public interface IAttendanceLogOnAlarm : IHasGuid
    {
        Guid DeviceGuid { get; set; }
        int PartitionId { get; set; }
        int TransactionId { get; set; }
        DateTime LogTime { get; set; }
        long UserId { get; set; }
        int DoorId { get; set; }
        string AlarmType { get; set; }
        string IpAddress { get; set; }
    }
}
