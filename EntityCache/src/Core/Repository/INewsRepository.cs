/*
 * Adds three NewsBusiness reads to the shared repository contracts, filtering by a category
 * string, by NewsType, or by both together.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
    public interface INewsRepository : IRepository<NewsBusiness>,
                                       INoGuidRepository<NewsBusiness>,
                                       IDisposable
    {
        Task<List<NewsBusiness>> GetByCategoryAsync(string category);
        Task<List<NewsBusiness>> GetAllByTypeCategoryAsync(NewsType type, string category);
        Task<List<NewsBusiness>> GetAllByTypeAsync(NewsType type);

    }
}
