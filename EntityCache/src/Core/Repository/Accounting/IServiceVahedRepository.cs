/*
 * Repository contract for ServiceVahedBusiness records that adds only a bool status change by
 * Guid.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using System;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IServiceVahedRepository : IRepository<ServiceVahedBusiness>, INoGuidRepository<ServiceVahedBusiness>
    {
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName);
    }
}
