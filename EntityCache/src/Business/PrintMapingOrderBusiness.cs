/*
 * Extends WebPrintMapingOrder with an optional ClsCache reference that is set only by the
 * one-argument constructor; the parameterless one leaves it null.
 */
using EntityCache.Entities;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using EntityCache.Core;

namespace EntityCache.Business
{
    public class PrintMapingOrderBusiness : WebPrintMapingOrder
    {
        public PrintMapingOrderBusiness(ClsCache cache)
        {
            this.cache = cache;
        }

        public PrintMapingOrderBusiness()
        {
        }

        ClsCache cache;
    }
}
