/*
 * Extends the sync and shared repository contracts for GPSBusiness with a count-limited read of
 * unsent items and a bulk removal by a sequence of Guids.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
    public interface IGpsRepository : ISyncRepository<GPSBusiness>,
                                         IRepository<GPSBusiness>,
                                         INoGuidRepository<GPSBusiness>,
                                         IDisposable
    {
        
        /// <summary>
        /// Unlike the parameterless GetAllNotSentAsync from ISyncRepository, this one takes a
        /// count.
        /// </summary>
        Task<List<GPSBusiness>> GetAllNotSentAsync(int count);
        
        Task<ReturnedSaveFuncInfo> RemoveAllAsync(IEnumerable<Guid> res, short tryCount, string tranName);
    }
}
