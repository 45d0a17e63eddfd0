/*
 * Repository contract for SandoghBusiness records with lookup by long code, a decimal
 * TotalAccountAsync and a bool status change.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using System;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface ISandoghRepository : IRepository<SandoghBusiness>, INoGuidRepository<SandoghBusiness>
    {
        Task<SandoghBusiness> GetAsync(long code);

        /// <summary>
        /// This RemoveAsync takes no Guid or record, only tryCount and tranName.
        /// </summary>
        Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount, string tranName);

        Task<decimal> TotalAccountAsync();
        Task<ReturnedSaveFuncInfo> ChecngeStatusAsync(Guid guid, bool status, short tryCount, string tranName);
    }
}
