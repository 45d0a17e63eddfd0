/*
 * A plain record of one logged user action: who acted, when in two date forms, the action type,
 * and the logged data in general, old and new forms, with no behavior of its own.
 */
using PacketParser.Attendance.InterFaces;
using PacketParser.Entities;
using System;

namespace PacketParser.Attendance.User
{
    public class WebLogUsers : IWebLogUsers, IHasGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public long Id { get; set; }
        public int UserId { get; set; }
        public DateTime DateM { get; set; }
        public string DateSh { get; set; }
        public string Description { get; set; }
        public string ActionTypeName { get; set; }
        public string LogData { get; set; }
        public string LogDataOld { get; set; }
        public string LogDataNew { get; set; }
        public string Refrence { get; set; }
        public string UserName { get; set; }
    }
}
