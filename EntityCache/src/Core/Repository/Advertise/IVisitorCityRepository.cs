/*
 * Declares the repository contract for VisitorCityBusiness rows. It adds a listing and a removal
 * by visitor Guid, plus a listing by city Guid.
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
    public interface IVisitorCityRepository : IRepository<VisitorCityBusiness>, INoGuidRepository<VisitorCityBusiness>, IDisposable
    {
        Task<List<VisitorCityBusiness>> GetAllAsync(Guid visitorGuid);
        Task<ReturnedSaveFuncInfo> RemoveByVisitorGuidAsync(Guid visitorGuid, short tryCount, string tranName);
        /// <summary>
        /// Keyed by city Guid, whereas GetAllAsync above is keyed by visitor Guid.
        /// </summary>
        Task<List<VisitorCityBusiness>> GetAllCityAsync(Guid cityGuid);
    }
}
