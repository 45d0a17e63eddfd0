/*
 * Repository contract for LotteryScoreBusiness records with a filtered listing, a StartLottery
 * call that returns a list of Guids, and a status change applied to a list of Guids at once.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface ILotteryScoreRepository : IRepository<LotteryScoreBusiness>, INoGuidRepository<LotteryScoreBusiness>
    {
        Task<List<LotteryScoreBusiness>> GetAllAsync(DateTime date1, DateTime date2, LotteryStatus status, Guid cusGuid);
        Task<List<Guid>> StartLottery(int count);
        Task<ReturnedSaveFuncInfo> ChecngeStatusAsync(List<Guid> guids, LotteryStatus status, short tryCount, string tranName);
    }
}
