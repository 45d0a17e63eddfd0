/*
 * Adds one list query and two DeleteAsync overloads for CheckedSaveBusiness to the shared
 * repository contracts, and all of them are keyed by a short reportType.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface ICheckedSaveRepository : IRepository<CheckedSaveBusiness>,
                                         INoGuidRepository<CheckedSaveBusiness>,
                                         IDisposable
    {
        Task<List<CheckedSaveBusiness>> GetAllAsync(short reportType, Guid hesabGuid);
        /// <summary>
        /// This overload narrows deletion by TafsilGuid and the date pair d1 to d2, while the other
        /// overload takes only hesabGuid.
        /// </summary>
        Task<ReturnedSaveFuncInfo> DeleteAsync(short reportType, Guid TafsilGuid, DateTime d1, DateTime d2, string tranName);
        Task<ReturnedSaveFuncInfo> DeleteAsync(short reportType, Guid hesabGuid, string tranName);
    }
}
