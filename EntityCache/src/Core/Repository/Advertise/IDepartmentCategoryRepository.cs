/*
 * Declares the repository contract for DepartmentCategoryBusiness. It adds only a listing keyed by
 * a department Guid.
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
    public interface IDepartmentCategoryRepository : IRepository<DepartmentCategoryBusiness>, INoGuidRepository<DepartmentCategoryBusiness>, IDisposable
    {
        Task<List<DepartmentCategoryBusiness>> GetAllAsync(Guid depGuid);
    }
}
