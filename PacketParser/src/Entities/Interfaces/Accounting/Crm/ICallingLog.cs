/*
 * Declares a read-write contract over IHasGuid for one logged call, with caller and dialed
 * numbers, an Int16 ring count, pick-up and hang-up times, CoGuid and ExGuid links, an
 * EnumNotification Status, direction and completion flags, and a Version.
 */
using System;
using PacketParser.Settings.Accounting;

namespace PacketParser.Entities.Interfaces.Accounting.Crm
{
    public interface ICallingLog : IHasGuid
    {
Guid TicketGuid { get; set; }
        string CallerIdNumber { get; set; }
        Int16 Rings { get; set; }
        string DialedNumber { get; set; }
        DateTime PickUpDateM { get; set; }
        /// <summary>
        /// Nullable, unlike PickUpDateM, so an entry may carry no value here; readers must check
        /// HasValue before reading .Value.
        /// </summary>
        DateTime? HangUpDateM { get; set; }
        DateTime DateM { get; set; }
        Guid CoGuid { get; set; }
        Guid ExGuid { get; set; }
        EnumNotification Status { get; set; }
        bool IsIncoming { get; set; }
        bool IsCompleteCall { get; set; }
        string Description { get; set; }
        string DateSh { get; set; }
        int Version { get; set; }
    }
}
