/*
 * Repository contract for CallingLineBusiness records that adds lookups either by computer name
 * with device and line numbers or by a single number string, plus a bool status change.
 */
using EntityCache.Business.Crm;
using PacketParser.BusinessLayer;
using System;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting.Crm
{
    public interface ICallingLineRepository : IRepository<CallingLineBusiness>, INoGuidRepository<CallingLineBusiness>
    {
        Task<CallingLineBusiness> GetAsync(String ComputerName, short DeviceNumber, short LineNumber);
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName);

        Task<CallingLineBusiness> GetAsync(string number);
    }
}
