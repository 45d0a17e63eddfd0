/*
 * Declares the repository contract for OwnerBusiness. It adds a Boolean status change with a retry
 * count and transaction name, a search listing, and a name check paired with a Guid.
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
    public interface IOwnerRepository : IRepository<OwnerBusiness>, INoGuidRepository<OwnerBusiness>, IDisposable
    {
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, Boolean status, short tryCount, string tranName);
        Task<List<OwnerBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, bool getStatusFalse = false);
        /// <summary>
        /// This overload takes no arguments and returns an int.
        /// </summary>
        Task<int> DeleteCountAsync();
        Task<bool> CheckNameAsync(string name, Guid guid);
    }
}
