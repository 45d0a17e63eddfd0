/*
 * One backup time under a ParentId, with a weekday and a date; Time is get-only.
 */
using System;

namespace PacketParser.Entities
{
    public interface IBackupTime : IHasGuid
    {
        Guid ParentId { get; set; }
        DayOfWeek DayOfWeek { get; set; }
        DateTime DateTime { get; set; }
        TimeSpan Time { get; }
    }
}
