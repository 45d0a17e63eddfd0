/*
 * Adds one read for HyperLinkBusiness to the shared repository contracts: the items for a category
 * string, limited by a top count.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
    public interface IHyperLinkRepository : IRepository<HyperLinkBusiness>,
                                           INoGuidRepository<HyperLinkBusiness>,
                                           IDisposable
    {
        Task<List<HyperLinkBusiness>> GetByCategoryAsync(string category, int top);

    }
}
