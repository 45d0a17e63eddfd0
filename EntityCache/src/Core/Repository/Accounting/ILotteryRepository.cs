/*
 * Repository contract for LotteryBusiness records that adds a listing filtered by LotteryStatus, a
 * date range and a customer Guid, and a status change typed by LotteryStatus.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface ILotteryRepository : IRepository<LotteryBusiness>, INoGuidRepository<LotteryBusiness>
    {
        Task<List<LotteryBusiness>> GetAllAsync(LotteryStatus status, DateTime date1, DateTime date2, Guid cusGuid);
        Task<ReturnedSaveFuncInfo> ChecngeStatusAsync(Guid guid, LotteryStatus status, short tryCount, string tranName);
    }
}
