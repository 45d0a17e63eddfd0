/*
 * Contract for KardexBusiness that extends only INoGuidRepository, not IRepository. It adds an
 * average vorod price query, a by-date query and a wide filtered listing.
 */
using EntityCache.Business.Accounting;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IKardexRepository : INoGuidRepository<KardexBusiness>
    {
        Task<decimal> LastVorodPriceAvgAsync(Guid prdGuid, DateTime? Date = null, Guid? typeGuid = null, Guid? depotGuid = null);
        Task<List<KardexBusiness>> GetLastRecordsByDateAsync(DateTime date);
        /// <summary>
        /// Every filter here except description and serial is a nullable value type.
        /// </summary>
        Task<List<KardexBusiness>> GetAllAsync(Guid? tafsilGuid, Guid? prdGuid, Guid? groupGuid, Guid? moeinGuid, Guid? depotGuid, string description, Guid? userGuid, string serial, DateTime? date1, DateTime? date2, decimal? price1, decimal? price2);
    }
}
