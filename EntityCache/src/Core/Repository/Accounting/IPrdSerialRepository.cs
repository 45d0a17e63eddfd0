/*
 * Repository contract for PrdSerialBusiness records with lookup by serial number and listings by
 * order detail with Document type, by product Guid, by serial or by search. It also removes
 * records by order Guid or by product Guid.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IPrdSerialRepository : IRepository<PrdSerialBusiness>, INoGuidRepository<PrdSerialBusiness>
    {
        Task<PrdSerialBusiness> GetAsync(string serialNumber);
        Task<List<PrdSerialBusiness>> GetAllAsync(Guid orderDetailGuid, Document orderType);
        Task<List<PrdSerialBusiness>> GetAllAsync(Guid prdguid);
        /// <summary>
        /// Differs from the search overload below only in lacking the CancellationTokenSource
        /// parameter.
        /// </summary>
        Task<List<PrdSerialBusiness>> GetAllAsync(string serial);
        Task<ReturnedSaveFuncInfo> RemoveByOrderGuidAsync(Guid orderGuid, short tryCount, string tranName);
        Task<ReturnedSaveFuncInfo> RemoveByPrdGuidAsync(Guid prdGuid, short tryCount, string tranName);
        Task<List<PrdSerialBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false);
    }
}
