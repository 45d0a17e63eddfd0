/*
 * Declares a read-write contract over IHasGuid describing a device by Name, long SerialId, int
 * TerminalId, EnTerminalType, PortNumber, an optional Int16 DepId and a description.
 */
using System;

namespace PacketParser.Entities.Interfaces.Attendance
{
    public interface IAttendanceDeviceInfo : IHasGuid
    {
        Int16? DepId { get; set; }
        string Name { get; set; }
        long SerialId { get; set; }
        int TerminalId { get; set; }
        EnTerminalType TerminalType { get; set; }
        int PortNumber { get; set; }
        string Description { get; set; }
    }
}
