/*
 * Declares a read-write contract over IHasGuid for one logged action. It holds partition and
 * transaction ids, a LogTime, AdminId and UserId, Action text, an int Result, an IpAddress string,
 * an optional DepId and a DeviceGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Attendance
{
    public interface IAttendanceLogOnAdmin : IHasGuid
    {
        int PartitionId { get; set; }
        Int16? DepId { get; set; }
        int TransactionId { get; set; }
        DateTime LogTime { get; set; }
        long AdminId { get; set; }
        long UserId { get; set; }
        string Action { get; set; }
        int Result { get; set; }
        string IpAddress { get; set; }
        Guid DeviceGuid { get; set; }
    }
}
