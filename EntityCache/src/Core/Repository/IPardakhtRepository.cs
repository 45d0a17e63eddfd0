/*
 * Joins PardakhtBusiness and PardakhtReportBusiness through IEntityRepository and adds a filtered
 * report read, id2 handling with no Document argument, and GetFromDbAsync by Guid.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Business;
using PacketParser.BusinessLayer;

namespace EntityCache.Core.Repository
{
    public interface IPardakhtRepository : IEntityRepository<PardakhtBusiness,PardakhtReportBusiness>,
                                           IDisposable
    {
        Task<List<PardakhtReportBusiness>> GetAllAsync(DateTime? date1 = null, DateTime? date2 = null,
                                            decimal? Sum1 = null,
                                            decimal? Sum2 = null, string description = "",
                                            bool? IsSent = null, bool? IsDelivered = null, bool? isTemp = null);
        /// <summary>
        /// Id2GuidAsync and GetById2Async have the same int-to-Guid signature.
        /// </summary>
        Task<Guid> Id2GuidAsync(int id2);
        Task<Guid> GetById2Async(int id2);
        Task<int> NextId2Async();
        Task<PardakhtBusiness> GetFromDbAsync(Guid guid);

    }
}
