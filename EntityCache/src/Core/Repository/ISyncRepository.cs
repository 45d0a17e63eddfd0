/*
 * Generic contract layered on IRepository and INoGuidRepository that adds GetAllNotSentAsync and
 * two writes, each taking a WebDelivery or a SaveResponse together with a CancellationToken.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using PacketParser.EventArgs;
using PacketParser.BusinessLayer;

namespace EntityCache.Core.Repository
{
    public interface ISyncRepository<T> : IRepository<T>,
                                         INoGuidRepository<T>,
                                         IDisposable
        where T : class, IHasGuid, new()
    {
        Task<List<T>> GetAllNotSentAsync();
        Task<ReturnedSaveFuncInfo> SetDelivery(WebDelivery del, CancellationToken token, short tryCount, string tranName);
        Task<ReturnedSaveFuncInfo> SetSaveResult(SaveResponse item, CancellationToken token, short tryCount, string tranName);
    }
}
