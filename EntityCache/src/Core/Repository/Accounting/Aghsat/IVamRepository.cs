/*
 * Repository contract for VamBusiness records that joins the general and no-Guid contracts but,
 * unlike the Aghsat repositories here, not the sync contract.
 */
using EntityCache.Business.Accounting.Aghsat;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting.Aghsat
{
    public interface IVamRepository : IRepository<VamBusiness>, INoGuidRepository<VamBusiness>
    {
        Task<int> NextId2Async();
        /// <summary>
        /// The status is a bool here, and tryCount and tranName follow the same pattern as the
        /// other write methods in these contracts.
        /// </summary>
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName);
        Task<List<VamBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false);
    }
}
