/*
 * Asynchronous edit and removal of reception items, each returning a ReturnedSaveFuncInfo. The
 * items are passed as untyped objects.
 */
using PacketParser.BusinessLayer;
using System.Threading.Tasks;

namespace IXRIVAN.Interfaces
{
    interface IReception
    {
        Task<ReturnedSaveFuncInfo> EditReceptionItem(object item, int positionToEdit);
        Task<ReturnedSaveFuncInfo> RemoveReceptionItem(object item);
    }
}
