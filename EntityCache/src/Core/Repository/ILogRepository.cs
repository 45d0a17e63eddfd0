/*
 * Adds a bulk removal by date for LogBusiness to the shared repository contracts, plus two reads:
 * GetAllWithOutCacheAsync with no filter, and GetAllAsync filtered by LogPartEnum.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
    public interface ILogRepository : IRepository<LogBusiness>,
                                     INoGuidRepository<LogBusiness>,
                                     IDisposable
    {
        Task<ReturnedSaveFuncInfo> RemoveAllByDateAsync(DateTime Date, short tryCount, string tranName);
        Task<List<LogBusiness>> GetAllWithOutCacheAsync();
        Task<List<LogBusiness>> GetAllAsync(LogPartEnum part);
    }
}
