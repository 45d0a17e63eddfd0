/*
 * Repository contract for TafsilLevelBusiness records that adds a bool status change by Guid and a
 * cancellable text search, with getStatusFalse defaulting to false.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface ITafsilLevelRepository : IRepository<TafsilLevelBusiness>, INoGuidRepository<TafsilLevelBusiness>
    {
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName);
        Task<List<TafsilLevelBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false);
    }
}
