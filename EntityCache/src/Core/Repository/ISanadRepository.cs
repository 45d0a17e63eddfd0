/*
 * Adds lookups for SanadBusiness to the shared repository contracts by SanadNO or by Guid with a
 * Document type, reads and changes of SanadSt, numbering and sorting, and several report reads
 * bounded by date that return SanadDetReportBusiness or SanadDetRoznameKolBusiness.
 */
using EntityCache.Business;
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
    public interface ISanadRepository : IRepository<SanadBusiness>,
                                         INoGuidRepository<SanadBusiness>,
                                         IDisposable
    {
        /// <summary>
        /// GetAsync(int) and GetBySanadNoAsync take the same int and return the same type.
        /// </summary>
        Task<SanadBusiness> GetAsync(int SanadNO);
        Task<SanadBusiness> GetBySanadNoAsync(int sanadno);
        Task<SanadSt> GetSanadStBySanadNoAsync(int SanadNO);
        /// <summary>
        /// Takes a short Mode, an ID, the new SanadNO and OLDSanadNO, and returns an int instead of
        /// ReturnedSaveFuncInfo.
        /// </summary>
        Task<int> UpdateVSanadDetailAsync(short Mode, int ID, int SanadNO, int OLDSanadNO, short tryCount, string tranName);
        Task<int> GetSanadNoByGuidAsync(Guid Guid);
        Task<bool> SanadSortAsync();
        /// <summary>
        /// SanadNOs arrives as a single string, and the call returns a bool instead of
        /// ReturnedSaveFuncInfo.
        /// </summary>
        Task<bool> ChangeSanadStAsync(string SanadNOs, SanadSt ST, short tryCount, string tranName);
        Task<int> NextIdAsync();
        Task<bool> IsVSanadDetailAsync(int SanadNo);
        Task<SanadSt> GetSanadStByGuidTypeAsync(Guid SanadGuid, Document SanadType);
        Task<SanadBusiness> GetAsync(Guid SanadGuid, Document SanadType, bool LoadDets);
        Task<SanadBusiness> GetFromDbAsync(Guid guid);
        /// <summary>
        /// Every filter is a required argument that cannot be null, so callers supply all
        /// twenty-one values, including both code ranges for tafsil and moein.
        /// </summary>
        Task<List<SanadReportBusiness>> GetAllAsync(long number_1, long number_2, string numbers, decimal sum1, decimal sum2, Guid userGuid, DateTime date1, DateTime date2, short sanadST, string description, decimal debit_Min, decimal debit_Max, decimal credit_Min, decimal credit_Max, string rowDescription, Guid tafsilGuid, Guid moeinGuid, long tafsilCode1, long tafsilCode2, long moeinCode1, long moeinCode2);
        Task<List<SanadDetReportBusiness>> GetAllRoznameSanadDetAsync(DateTime date1, DateTime date2);
        Task<List<SanadDetRoznameKolBusiness>> GetAllSanadDetRoznameKolAsync(DateTime date1, DateTime date2);
        Task<List<SanadDetReportBusiness>> GetMoein2TafsilsRptAsync(DateTime date1, DateTime date2, Guid moeinGuid);
        Task<List<SanadDetReportBusiness>> GetTafsil2MoeinsRptAsync(DateTime date1, DateTime date2, Guid tafsilGuid);
        Task<List<SanadDetRoznameKolBusiness>> GetTestTarazNameAsync(DateTime date);
        /// <summary>
        /// Overloads GetFromDbAsync(Guid) by adding the Document type.
        /// </summary>
        Task<SanadBusiness> GetFromDbAsync(Guid sanadGuid, Document sanadType);
    }
}
