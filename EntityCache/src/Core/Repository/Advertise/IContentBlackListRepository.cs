/*
 * Declares the repository contract for ContentBlackListBusiness. It adds one search listing that
 * takes a CancellationTokenSource, with getStatusFalse defaulting to false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Business.Advertise;
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System.Threading;

namespace EntityCache.Core.Repository.Advertise
{
    public interface IContentBlackListRepository : IRepository<ContentBlackListBusiness>, INoGuidRepository<ContentBlackListBusiness>, IDisposable
    {
        Task<List<ContentBlackListBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false);
    }
}
