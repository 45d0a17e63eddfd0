/*
 * Contract for TafsilNumberBusiness records that extends INoGuidRepository and IDisposable instead
 * of IRepository, so holders should dispose it. It lists numbers per tafsil Guid, looks them up by
 * long number and removes them.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface ITafsilNumberRepository : INoGuidRepository<TafsilNumberBusiness>, IDisposable
    {
        Task<List<TafsilNumberBusiness>> GetAllAsync(Guid tafsilGuid);
        Task<List<TafsilNumberBusiness>> GetInfoAsync(long number);
        Task<List<TafsilNumberBusiness>> GetInfoByCalcNumberAsync(long number);

        Task<ReturnedSaveFuncInfo> RemoveAsync(List<Guid> tafsilGuids, short tryCount, string tranName);
        Task<ReturnedSaveFuncInfo> RemoveAsync(Guid tafsilGuid, short tryCount, string tranName);

        /// <summary>
        /// The three RemoveAsync overloads take a Guid list, a single Guid, or a Guid with a long
        /// Number.
        /// </summary>
        Task<ReturnedSaveFuncInfo> RemoveAsync(Guid tafsilGuid, long Number, short tryCount, string tranName);

    }
}
