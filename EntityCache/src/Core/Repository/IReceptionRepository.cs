/*
 * Joins ReceptionBusiness and ReceptionReportBusiness through IEntityRepository and adds a
 * filtered report read, the next id2, an id2-to-Guid conversion and GetFromDbAsync by Guid.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Business;

namespace EntityCache.Core.Repository
{
    public interface IReceptionRepository : IEntityRepository<ReceptionBusiness,ReceptionReportBusiness>,
                                           IDisposable
    {
        /// <summary>
        /// All ten filters are optional, so the date range, sum range, CusFullName and
        /// DependencyType can each stay at their defaults.
        /// </summary>
        Task<List<ReceptionReportBusiness>> GetAllAsync(DateTime? minDate = null, DateTime? maxDate = null,
                                           bool? isdelivered = null,
                                           bool? isSent = null, string description = "", bool? isTemp = null, string CusFullName = null, decimal? StartSum = null, decimal? EndSum = null, DependencyType? DependencyType = null);

        Task<int> NextId2Async();
        Task<Guid> Id2ToGuidAsync(int id2);
        Task<ReceptionBusiness> GetFromDbAsync(Guid guid);

	
	}
}
