/*
 * Repository contract for KolBusiness records with lookup by code, a child count, bulk save,
 * cancellable search, next code within a group, status change and a SanadDetReportBusiness gardesh
 * report.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IKolRepository : IRepository<KolBusiness>, INoGuidRepository<KolBusiness>
    {
        Task<KolBusiness> GetAsync(string codeKol);
        Task<int> CountChilderenNotZeroAsync(Guid guid);

        Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<KolBusiness> lstHesabsListKol, short tryCount, string tranName);

        Task<List<KolBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false);

        Task<string> NextCodeInGroupAsync(Guid groupGuid);

        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName);

        /// <summary>
        /// Takes a date range, two range codes and a single Code, and returns
        /// SanadDetReportBusiness rows rather than KolBusiness.
        /// </summary>
        Task<List<SanadDetReportBusiness>> GetAllGardeshSanadAsync(DateTime Date1, DateTime Date2, string Code1, string Code2, string Code);
    }
}
