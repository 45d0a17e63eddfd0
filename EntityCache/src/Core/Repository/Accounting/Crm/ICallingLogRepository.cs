/*
 * Repository contract for CallingLogBusiness records, including the sync contract, with queries
 * for the last log of a coGuid and for count-limited batches of records.
 */
using EntityCache.Business.Crm;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting.Crm
{
    public interface ICallingLogRepository : ISyncRepository<CallingLogBusiness>, IRepository<CallingLogBusiness>, INoGuidRepository<CallingLogBusiness>
    {
        Task<CallingLogBusiness> GetLast(Guid coGuid);
        Task<List<CallingLogBusiness>> GetAllNotSentAsync(int count);
        Task<List<CallingLogBusiness>> GetLastRecordsByTime(int count);
    }
}
