/*
 * Declares the repository contract for TitleBlackListBusiness. It adds one search listing with a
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
    public interface ITitleBlackListRepository : IRepository<TitleBlackListBusiness>, INoGuidRepository<TitleBlackListBusiness>, IDisposable
    {
        Task<List<TitleBlackListBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, bool getStatusFalse = false);
    }
}
