/*
 * Builds on IPersistenceMasterRepository for Sanad_DetBusiness and adds a filtered read, a list
 * save and a delete by SanadNo and SanadGuid.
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
    public interface ISanad_DetRepository : IPersistenceMasterRepository<Sanad_DetBusiness>,
                                         IDisposable
    {
        Task<List<Sanad_DetBusiness>> GetAllAsync(Guid SanadGuid, Document SanadType, Guid MoeinGuid, Guid TafsilGuid);
        /// <summary>
        /// In this method the parameter named SanadGuid is an int, and the moein and tafsil Guids
        /// are passed separately.
        /// </summary>
        Task<ReturnedSaveFuncInfo> SaveListToSanadDetAsync(int SanadGuid, Document SanadType, List<Sanad_DetBusiness> lst, Guid SanadMoeinGuid, Guid SanadTafsilGuid, short tryCount, string tranName);
        Task<ReturnedSaveFuncInfo> DeleteBySanadNoAsync(int SanadNo, Guid SanadGuid, short tryCount, string tranName);
    }
}
