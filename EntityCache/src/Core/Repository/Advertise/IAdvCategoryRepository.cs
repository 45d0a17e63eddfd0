/*
 * Declares the repository contract for AdvCategoryBusiness. Beyond the inherited members, it adds
 * one listing keyed by a parent Guid together with an AdvertiseType.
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
    public interface IAdvCategoryRepository : IRepository<AdvCategoryBusiness>, INoGuidRepository<AdvCategoryBusiness>, IDisposable
    {
        Task<List<AdvCategoryBusiness>> GetAllAsync(Guid parentGuid, AdvertiseType type);
    }
}
