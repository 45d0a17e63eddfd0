/*
 * Declares the repository contract for AdvTokensBusiness records, looked up by SIM card number and
 * AdvertiseType.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Business;
using EntityCache.Business.Advertise;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace EntityCache.Core.Repository.Advertise
{
    public interface IAdvTokensRepository : IRepository<AdvTokensBusiness>, INoGuidRepository<AdvTokensBusiness>, IDisposable
    {
        Task<AdvTokensBusiness> GetBySimCardAsync(long simCardNumber,AdvertiseType type);
        /// <summary>
        /// GetAllAsync has three overloads: by SIM card number, by number and type together, or by
        /// type alone. GetBySimCardAsync is the single-result form of the number-and-type case.
        /// </summary>
        Task<List<AdvTokensBusiness>> GetAllAsync(long simcardNumber);
        Task<List<AdvTokensBusiness>> GetAllAsync(long simcardNumber, AdvertiseType type);
        Task<List<AdvTokensBusiness>> GetAllAsync(AdvertiseType type);
    }
}
