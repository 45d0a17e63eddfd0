/*
 * Pick contract: SetEntity takes the chosen item's Guid asynchronously, and Cancel returns
 * nothing.
 */
using System;
using System.Threading.Tasks;

namespace IXRIVAN.Interfaces
{
    interface IEntityPickable
    {
        Task SetEntity(Guid itemGuid);
        void Cancel();
    }
}
