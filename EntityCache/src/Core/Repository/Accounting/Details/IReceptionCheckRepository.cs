/*
 * Repository contract for ReceptionCheckBusiness built on IPersistenceMasterRepository rather than
 * IRepository. It adds status changes typed by ENUMCheck, several GetAllAsync overloads and a
 * posht number generator.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting.Details
{
    public interface IReceptionCheckRepository : IPersistenceMasterRepository<ReceptionCheckBusiness>
    {
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guidCheck, ENUMCheck Status, short tryCount, string tranName);
        /// <summary>
        /// Takes checkCount and returns the number as a string.
        /// </summary>
        Task<string> NextPoshtNomreAsync(int checkCount);
        Task<bool> CheckA2reIsEnteghaliAsync(Guid guid);
        /// <summary>
        /// Status is an optional ENUMCheck that defaults to null.
        /// </summary>
        Task<List<ReceptionCheckBusiness>> GetAllAsync(string search, CancellationTokenSource token, ENUMCheck? Status = null);
        Task<ReceptionCheckBusiness> GetAsync(Guid guid);
        Task<List<ReceptionCheckBusiness>> GetAllAsync();
        Task<List<ReceptionCheckBusiness>> GetAllAsync(String Number);
    }
}
