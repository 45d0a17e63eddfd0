/*
 * Declares the repository contract for VisitorBusiness. It adds a replacement model lookup by SIM
 * card number, two status changes, search and department listings, and a delete count.
 */
using EntityCache.Business;
using EntityCache.Business.Advertise;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Advertise
{
    public interface IVisitorRepository : IRepository<VisitorBusiness>, INoGuidRepository<VisitorBusiness>, IDisposable
    {
        Task<MasterSlaveAdvReplacementsModel> GetMasterSlaveAdvReplacementsAsync(long simcardNumber);
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, Boolean status, short tryCount, string tranName);
        Task<List<VisitorBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, bool getStatusFalse = false);
        /// <summary>
        /// Status here is a string, unlike the Boolean taken by ChangeStatusAsync.
        /// </summary>
        Task<ReturnedSaveFuncInfo> ChangeEnableStatusAsync(Guid guid, string status, short tryCount, string tranName);
        /// <summary>
        /// This DeleteCountAsync takes a retry count and transaction name, unlike the parameterless
        /// versions in IOwnerRepository and ISimCardRepository.
        /// </summary>
        Task<int> DeleteCountAsync(short tryCount, string tranName);
        Task<List<VisitorBusiness>> GetAllAsync(Guid depGuid);
    }
}
