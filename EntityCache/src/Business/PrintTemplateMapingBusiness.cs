/*
 * Extends WebPrintTemplateMaping with a private ClsCache reference, set only through the
 * one-argument constructor and null otherwise.
 */
using EntityCache.Core;
using EntityCache.Entities;
using PacketParser.Entities;

namespace EntityCache.Business
{
    public class PrintTemplateMapingBusiness : WebPrintTemplateMaping
    {
        private ClsCache _cache;

        public PrintTemplateMapingBusiness(ClsCache cache)
        {
            this._cache = cache;
        }

        public PrintTemplateMapingBusiness()
        {
        }
    }
}
