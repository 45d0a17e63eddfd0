/*
 * Repository contract for TafsilBusiness records. It adds lookups by hesab Guid with HesabType, by
 * long code, or by HesabType with a code string, along with code checks, next-code helpers, bulk
 * save, account update, sandogh and bank balances, status change and a gardesh report.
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
    public interface ITafsilRepository : IRepository<TafsilBusiness>, INoGuidRepository<TafsilBusiness>
    {
        Task<TafsilBusiness> GetAsync(Guid hesabGuid, HesabType hesabtype);

        Task<TafsilBusiness> GetAsync(long tafsilCode);
        Task<bool> IsEmptyCodeTafsilAsync(long tafsilCode, Guid GuidHesab, Guid tafsilLevelGuid);
        Task<String> NextTafsilSayerAsync(Guid ParentGuid);
        Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<TafsilBusiness> lstHesabsListTafsil, short tryCount, string tranName);
        Task<ReturnedSaveFuncInfo> UpdateAccountAsync(List<Guid> guids, decimal sum, short tryCount, string tranName);
        Task<TafsilBusiness> GetByTypeAndCodeAsync(HesabType hesabType, string trim);
        Task<List<TafsilBusiness>> GetAllAsync(HesabType? hesabType = null, List<Guid> listTafsilLevels = null);
        /// <summary>
        /// Wraps the long code in ReturnedSaveFuncInfoWithValue, whereas NextCodeInGroupAsync
        /// returns a bare long and takes a tanName string.
        /// </summary>
        Task<ReturnedSaveFuncInfoWithValue<long>> GetNextCodeAsync(Guid guid);
        Task<decimal> GetSandoghsBalanceAsync();
        Task<decimal> GetBanksBalanceAsync();
        Task<bool> IsCodeTafsilInRangeAsync(string txtCodeText, Guid tfGuid);
        Task<long> NextCodeInGroupAsync(Guid tfGuid, string tanName);
        Task<ReturnedSaveFuncInfo> ChecngeStatusAsync(Guid guid, bool status, short tryCount, string tranName);
        Task<List<TafsilBusiness>> GetAllByTafsilLevelAsync(Guid tfGuid);
        /// <summary>
        /// All filters after the token are optional: type and TafsilLevelGuids default to null, and
        /// getStatusFalse defaults to false.
        /// </summary>
        Task<List<TafsilBusiness>> GetAllAsync(string search, CancellationTokenSource token, HesabType? type = null, List<Guid> TafsilLevelGuids = null, bool getStatusFalse = false);
        /// <summary>
        /// Takes one more code, CodeMoein, than the report of the same name in IKolRepository.
        /// </summary>
        Task<List<SanadDetReportBusiness>> GetAllGardeshSanadAsync(DateTime Date1, DateTime Date2, string Code1, string Code2, string CodeMoein, string Code);
    }
}
