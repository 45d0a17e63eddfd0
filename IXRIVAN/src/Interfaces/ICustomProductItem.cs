/*
 * Lets an implementer take in one OrderDetModel item through a single setter.
 */
using EntityCache.Business.OrderDepot;

namespace IXRIVAN.Interfaces
{
    interface ICustomProductItem
    {
        void SetCustomProduct(OrderDetModel item);
    }
}
