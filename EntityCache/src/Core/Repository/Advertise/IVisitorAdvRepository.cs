/*
 * Declares the repository contract for VisitorAdvBusiness rows keyed by visitor Guid. It offers a
 * listing and a removal, and the removal takes a retry count and transaction name.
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
    public interface IVisitorAdvRepository : IRepository<VisitorAdvBusiness>, INoGuidRepository<VisitorAdvBusiness>, IDisposable
    {
        Task<ReturnedSaveFuncInfo> RemoveByVisitorGuidAsync(Guid visitorGuid, short tryCount, string tranName);
        Task<List<VisitorAdvBusiness>> GetAllAsync(Guid visitorGuid);
    }
}
