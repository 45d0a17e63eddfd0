/*
 * Adds one read for OrderAbadBusiness to the shared repository contracts, which returns a list for
 * a DetailGuid and a Document value passed as OrderType.
 */
using EntityCache.Business.OrderDepot;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
    public interface IOrderAbadRepository : IRepository<OrderAbadBusiness>,
                                         INoGuidRepository<OrderAbadBusiness>,
                                         IDisposable
    {
        Task<List<OrderAbadBusiness>> GetAsync(Guid DetailGuid, Document OrderType);

    }
}
