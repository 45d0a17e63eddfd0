/*
 * Declares the repository contract for AdvertiseBusiness. Beyond the inherited members, it adds
 * only a listing by group Guid.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Business.Advertise;
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace EntityCache.Core.Repository.Advertise
{
    public interface IAdvertiseRepository : IRepository<AdvertiseBusiness>, INoGuidRepository<AdvertiseBusiness>, IDisposable
    {
        Task<List<AdvertiseBusiness>> GetAllAsync(Guid groupGuid);
    }
}
