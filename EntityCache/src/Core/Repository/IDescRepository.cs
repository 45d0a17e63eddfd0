/*
 * Extends ISyncRepository, IRepository and INoGuidRepository for DescBusiness with two list
 * queries, each filtered by a DescSection.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
    public interface IDescRepository : ISyncRepository<DescBusiness>,
                                         IRepository<DescBusiness>,
                                         INoGuidRepository<DescBusiness>,
                                         IDisposable       
    {
        Task<List<DescBusiness>> GetAllAsync(DescSection _section);
        /// <summary>
        /// The search overload takes a CancellationTokenSource rather than a CancellationToken, so
        /// the caller hands over the source itself; getStatusFalse is a plain flag that sits beside
        /// the search text.
        /// </summary>
        Task<List<DescBusiness>> GetAllAsync(string search, DescSection Section, CancellationTokenSource token, bool getStatusFalse);

    }
}
