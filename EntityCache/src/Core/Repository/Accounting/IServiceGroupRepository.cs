/*
 * Repository contract for ServiceGroupBusiness records that adds only a bool status change by
 * Guid.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using System;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IServiceGroupRepository : IRepository<ServiceGroupBusiness>, INoGuidRepository<ServiceGroupBusiness>
    {
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName);
    }
}
