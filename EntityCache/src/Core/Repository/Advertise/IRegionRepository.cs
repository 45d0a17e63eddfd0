/*
 * Declares the repository contract for RegionBusiness. It adds a listing by city Guid and
 * AdvertiseType, and a removal of every region of one type.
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
    public interface IRegionRepository : IRepository<RegionBusiness>, INoGuidRepository<RegionBusiness>, IDisposable
    {
        Task<List<RegionBusiness>> GetAllAsync(Guid cityGuid, AdvertiseType type);
        Task<ReturnedSaveFuncInfo> RemoveByTypeAsync(AdvertiseType type, short tryCount, string tranName);
    }
}
