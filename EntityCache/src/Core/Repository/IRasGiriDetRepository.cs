/*
 * Groups RasGiriDetBusiness rows by a masterGuid: a range save for a list, a read of all rows for
 * a masterGuid, and a removal of all rows for it, on top of the shared repository contracts.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
    public interface IRasGiriDetRepository : IRepository<RasGiriDetBusiness>,
                                         INoGuidRepository<RasGiriDetBusiness>,
                                         IDisposable
    {
        
        Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<RasGiriDetBusiness> lst, short tryCount, string tranName);
       
        Task<List<RasGiriDetBusiness>> GetAllByMasterGuidAsync(Guid masterGuid);
        Task<ReturnedSaveFuncInfo> RemoveAllByMasterGuidAsync(Guid masterGuid, short tryCount, string tranName);

    }
}
