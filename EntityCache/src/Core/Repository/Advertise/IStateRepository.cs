/*
 * Declares the repository contract for StateBusiness. It adds one search listing with a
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
    public interface IStateRepository : IRepository<StateBusiness>, INoGuidRepository<StateBusiness>, IDisposable
    {
        Task<List<StateBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, bool getStatusFalse = false);
    }
}
