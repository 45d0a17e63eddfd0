/*
 * Contract for one logged user action, keyed by a long Id, carrying UserId, UserName, a time,
 * ActionTypeName and log data as LogData, LogDataOld and LogDataNew strings.
 */
using System;
using PacketParser.Entities;

namespace PacketParser.Attendance.InterFaces
{
    public interface IWebLogUsers : IHasGuid
    {
        long Id { get; set; }
        int UserId { get; set; }
         DateTime DateM { get; set; }
        string DateSh { get; set; }
        string Description { get; set; }
        string ActionTypeName { get; set; }
        string LogData { get; set; }
        string LogDataOld { get; set; }
        string LogDataNew { get; set; }
        string Refrence { get; set; }
        string UserName { get; set; }
    }
}
