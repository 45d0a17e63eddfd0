/*
 * Builds on IPersistenceMasterRepository instead of IRepository for OrderDetailBusiness, and adds
 * one lookup by prdGuid and Document that typeGuid and tafsilGuid can narrow.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
    public interface IOrderDetailRepository : IPersistenceMasterRepository<OrderDetailBusiness>,
                                         IDisposable
    {
        Task<OrderDetailBusiness> LastOrderDetAsync(Guid prdGuid, Document OrderType, Guid? typeGuid = null, Guid? tafsilGuid = null);

    }
}
