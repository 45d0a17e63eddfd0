/*
 * Repository contract for PrdTechnicalBusiness records that lists them either by a short
 * technicalType or by product Guid.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IPrdTechnicalRepository : IRepository<PrdTechnicalBusiness>, INoGuidRepository<PrdTechnicalBusiness>
    {
        Task<List<PrdTechnicalBusiness>> GetAllAsync(short technicalType);
        Task<List<PrdTechnicalBusiness>> GetAllAsync(Guid prdGuid);
    }
}
