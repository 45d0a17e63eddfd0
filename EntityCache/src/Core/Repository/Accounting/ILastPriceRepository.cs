/*
 * Contract for LastPriceBusiness records that extends only INoGuidRepository and adds lookup by
 * product and tafsil Guid plus single and bulk saves.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using System.Collections.Generic;
using System.Threading.Tasks;
using PacketParser.Entities;
using System;

namespace EntityCache.Core.Repository.Accounting
{
    public interface ILastPriceRepository : INoGuidRepository<LastPriceBusiness>
    {
        Task<LastPriceBusiness> GetLastPriceAsync(Guid prdGuid, Guid tafsilGuid);

        Task<ReturnedSaveFuncInfo> SaveAllAsync(List<LastPriceBusiness> lst, bool flush, short tryCount, string tranName);

        /// <summary>
        /// Unlike SaveAllAsync, this method gives tryCount a default of 10 and tranName a default
        /// of an empty string.
        /// </summary>
        Task<ReturnedSaveFuncInfo> SaveAsync(LastPriceBusiness lastPriceBusiness, short tryCount = 10, string tranName = "");
    }
}
