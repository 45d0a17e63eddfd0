/*
 * Declares the repository contract for DivarCityBusiness. It adds one search listing with a
 * CancellationTokenSource, with getStatusFalse defaulting to false.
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
    public interface IDivarCityRepository : IRepository<DivarCityBusiness>, INoGuidRepository<DivarCityBusiness>, IDisposable
    {
        Task<List<DivarCityBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, bool getStatusFalse = false);
    }
}
