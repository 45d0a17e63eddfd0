/*
 * Declares a visit's dates, number, description and completion flag, and takes its identifier from
 * IHasGuid.
 */
using PacketParser.Logic;
using System;

namespace PacketParser.Entities
{
    public interface IVisit : IHasGuid
    {
        DateTime ScheduledDate { get; set; }
        DateTime StartDate { get; set; }
        DateTime CreationdDate { get; set; }
        string Description { get; set; }
        int VisitNo { get; set; }
        bool VisitIsCompleted { get; set; }
    }
}
