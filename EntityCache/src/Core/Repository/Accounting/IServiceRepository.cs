/*
 * Repository contract for ServiceBusiness records with lookup by code, a bool status change, and a
 * listing whose group Guid defaults to null and whose search defaults to an empty string.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IServiceRepository : IRepository<ServiceBusiness>, INoGuidRepository<ServiceBusiness>
    {
        Task<ServiceBusiness> GetAsync(string code);
        Task<List<ServiceBusiness>> GetAllAsync(CancellationTokenSource token, Guid? guidGroup = null, string search = "");
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName);
    }
}
