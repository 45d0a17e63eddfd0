/*
 * Declares the repository contract for AdvGroupBusiness, adding a name check paired with a Guid, a
 * Boolean status change, and lookups by parent Guid or by name.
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
    public interface IAdvGroupRepository : IRepository<AdvGroupBusiness>, INoGuidRepository<AdvGroupBusiness>, IDisposable
    {
        Task<bool> CheckNameAsync(string name, Guid guid);
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, Boolean status, short tryCount, string tranName);
        /// <summary>
        /// Returns a single group for a parent Guid, while GetAllAsync(Guid) below returns a list
        /// for the same key.
        /// </summary>
        Task<AdvGroupBusiness> GetAsyncByParent(Guid parentGuid);
        Task<List<AdvGroupBusiness>> GetAllAsync(Guid parentGuid);
        Task<AdvGroupBusiness> GetAsync(string name);
    }
}
