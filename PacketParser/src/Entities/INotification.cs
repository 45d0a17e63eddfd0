/*
 * Notification that extends IHasGuid and also declares its own settable Guid Id. AppId and UserId
 * are nullable, Action and DepId are shorts, and DateSh is get-only.
 */
using System;

namespace PacketParser.Entities
{
    public interface INotification : IHasGuid
    {
        short Action { get; set; }
        int? AppId { get; set; }
        DateTime DateM { get; set; }
        string DateSh { get; }
        short DepId { get; set; }
        Guid Id { get; set; }
        string Message { get; set; }
        string Param1 { get; set; }
        string Param2 { get; set; }
        string Title { get; set; }
        short? UserId { get; set; }
    }
}
