/*
 * Repository contract for MoeinBusiness records. It adds lookups by code alone or with a kol code,
 * listings by kol Guid or by search, reads and saves of the moein-to-TafsilLevel relation, bulk
 * save, account update, next code in a kol group and status change.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IMoeinRepository : IRepository<MoeinBusiness>, INoGuidRepository<MoeinBusiness>
    {
        Task<MoeinBusiness> GetAsync(string moeinCode);

        Task<MoeinBusiness> GetAsync(String CodeMoein, String CodeKol);

        Task<List<MoeinBusiness>> GetAllAsync(Guid kolGuid);
        Task<List<TafsilLevelBusiness>> GetAllMoeinRelationTafsilLevelAsync(Guid moeinGuid);
        /// <summary>
        /// Saves the given TafsilLevelBusiness list against one moein Guid, and
        /// GetAllMoeinRelationTafsilLevelAsync is the matching read.
        /// </summary>
        Task<ReturnedSaveFuncInfo> SaveMoeinRelationTafsilLevelAsync(Guid moeinGuid, List<TafsilLevelBusiness> lst, short tryCount, string tranName);
        Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<MoeinBusiness> lstHesabsListMoein, short tryCount, string tranName);
        /// <summary>
        /// Applies the amount sum to every account whose Guid is listed.
        /// </summary>
        Task<ReturnedSaveFuncInfo> UpdateAccountAsync(List<Guid> guids, decimal sum, short tryCount, string tranName);
        Task<string> NextCodeInGroupAsync(Guid KolGuid);
        /// <summary>
        /// Takes a groupGuid before the token, unlike the search overloads of the other contracts
        /// here.
        /// </summary>
        Task<List<MoeinBusiness>> GetAllAsync(string search, Guid groupGuid, CancellationTokenSource token, bool getStatusFalse = false);
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName);
    }
}
