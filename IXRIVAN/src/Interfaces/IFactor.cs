/*
 * Exposes a settable pair of an order business object and a reception business object.
 */
using EntityCache.Business;

namespace IXRIVAN.Interfaces
{
    interface IFactor
    {
        OrderBusiness Factor { get; set; }
        ReceptionBusiness Reception { get; set; }

    }
}
