/*
 * Handles PrdAnbarRelationBusiness through INoGuidRepository alone, with two reads filtered by
 * nullable prdGuid and dptGuid, an update driven by ProductsChanges with a rollback flag, and a
 * removal for several product Guids.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PacketParser.Entities;
using EntityCache.Business;
using PacketParser.BusinessLayer;

namespace EntityCache.Core.Repository
{
    public interface IPrdAnbarRelationRepository : INoGuidRepository<PrdAnbarRelationBusiness>,
                                         IDisposable
    {
        Task<List<PrdAnbarRelationBusiness>> GetAllAsync(Guid? prdGuid, Guid? dptGuid);
        Task<ReturnedSaveFuncInfo> UpdateAccountAsync(ProductsChanges productsChanges, bool rollback, short tryCount, string tranName);
        Task<ReturnedSaveFuncInfo> RemoveAnbarRelationsAsync(IEnumerable<Guid> prdGuids, short tryCount, string tranName);
        /// <summary>
        /// Takes the same parameters as GetAllAsync, but both default to null here, so they may be
        /// left out.
        /// </summary>
        Task<List<PrdAnbarRelationBusiness>> GetAnbarRelationsAsync(Guid? prdGuid=null, Guid? dptGuid=null);

    }
}
