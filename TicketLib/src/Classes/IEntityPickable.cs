/*
 * Contract for a picker that reports a chosen entity by Guid, or cancellation.
 */
using System;

namespace TicketLib.Classes
{
    interface IEntityPickable
    {
        void SetEntity(Guid itemGuid);
        void Cancel();
    }
}
