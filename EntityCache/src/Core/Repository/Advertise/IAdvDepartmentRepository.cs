/*
 * Declares the repository contract for AdvDepartmentBusiness. Beyond the inherited members, it
 * adds a name check paired with a Guid, a Boolean status change run with a retry count and
 * transaction name, and a lookup by department name.
 */
using System;
using System.Threading.Tasks;
using EntityCache.Business.Advertise;
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace EntityCache.Core.Repository.Advertise
{
    public interface IAdvDepartmentRepository : IRepository<AdvDepartmentBusiness>, INoGuidRepository<AdvDepartmentBusiness>, IDisposable
    {
        Task<bool> CheckNameAsync(string name, Guid guid);
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, Boolean status, short tryCount, string tranName);
        Task<AdvDepartmentBusiness> GetAsync(string depName);
    }
}
