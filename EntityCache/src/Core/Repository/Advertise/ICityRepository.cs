/*
 * Declares the repository contract for CityBusiness. It adds listings by state Guid with optional
 * search and cancellation, a lookup by name, a name check paired with a Guid, and a bulk update
 * keyed by AdvertiseType.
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
    public interface ICityRepository : IRepository<CityBusiness>, INoGuidRepository<CityBusiness>, IDisposable
    {
        Task<List<CityBusiness>> GetAllAsync(Guid stateGuid);
        Task<List<CityBusiness>> GetAllAsync(string search, Guid StateGuid, System.Threading.CancellationTokenSource token, bool getStatusFalse = false);
        Task<CityBusiness> GetAsync(string Name);
        /// <summary>
        /// Returns a plain Task rather than ReturnedSaveFuncInfo, so callers get no save result
        /// back from this update.
        /// </summary>
        Task UpdateAllCityChecked(AdvertiseType type, short tryCount, string tranName);
        Task<bool> CheckNameAsync(string name, Guid guid);
    }
}
