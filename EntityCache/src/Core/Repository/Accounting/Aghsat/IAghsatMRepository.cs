/*
 * Repository contract for AghsatMBusiness records. It joins the sync, general and no-Guid
 * repository contracts and adds lookups by group Guid, by hesab Guid with HesabType, and by search
 * text.
 */
using EntityCache.Business.Accounting.Aghsat;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting.Aghsat
{
    public interface IAghsatMRepository : ISyncRepository<AghsatMBusiness>, IRepository<AghsatMBusiness>, INoGuidRepository<AghsatMBusiness>
    {
        Task<Int32> NextId2Async();
        Task<AghsatMBusiness> GetByGroupGuidAsync(Guid groupGuid);
        Task<List<AghsatMBusiness>> GetAllNotPayedAsync(Guid hGuid, PacketParser.Entities.HesabType hesabType);
        /// <summary>
        /// Filters by a short pardakhtType as well as the search text, and getStatusFalse defaults
        /// to false.
        /// </summary>
        Task<List<AghsatMBusiness>> GetAllAsync(string search, short pardakhtType, CancellationTokenSource token, bool getStatusFalse = false);

        Task<List<AghsatMBusiness>> GetAllAsync(Guid groupGuid);
    }
}
