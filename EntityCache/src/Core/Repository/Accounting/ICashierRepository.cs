/*
 * Declares extra reads and writes for CashierBussiness on top of IRepository and
 * INoGuidRepository; lookups go by user Guid or by user name string.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface ICashierRepository : IRepository<CashierBussiness>,
                                         INoGuidRepository<CashierBussiness>,
                                         IDisposable
    {
        Task<List<CashierBussiness>> GetAllAsync(Guid userGuid);
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName);
        /// <summary>
        /// Takes both a user name and a Guid, and yields only a bool.
        /// </summary>
        Task<bool> CheckUserNameAsync(string uName,Guid _guid);
        Task<CashierBussiness> GetAsync(string uName);
    }
}
