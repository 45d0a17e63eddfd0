/*
 * Declares a disposable contract for saving IndexEntityBusiness lists with a cancellation token,
 * with BufferCount and FlushAsync alongside. It inherits no IRepository.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Indexes
{
    public interface IIxRepository : IDisposable
    {
        Task<ReturnedSaveFuncInfo> SaveListAsync(List<IndexEntityBusiness> lst, short tryCount, string tranName, CancellationToken token);
        int BufferCount();
        Task FlushAsync();
    }
}
