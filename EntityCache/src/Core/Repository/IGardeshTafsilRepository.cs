/*
 * Adds two filtered reads and two range writes for GardeshTafsilBusiness to the shared repository
 * contracts; both range writes take a CancellationToken as well as tryCount and tranName.
 */
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Business;

namespace EntityCache.Core.Repository
{
    public interface IGardeshTafsilRepository : IRepository<GardeshTafsilBusiness>,
                                         INoGuidRepository<GardeshTafsilBusiness>,
                                         IDisposable
    {
        /// <summary>
        /// Only tafsilGuid is required; Date1, Date2, moeinGuid and kolGuid are nullable and
        /// default to null.
        /// </summary>
        Task<List<GardeshTafsilBusiness>> GetAsync(Guid tafsilGuid, DateTime? Date1 = null, DateTime? Date2 = null,
            Guid? moeinGuid = null, Guid? kolGuid = null);
        /// <summary>
        /// Takes lists of tafsil and moein Guids rather than single values, plus a top count;
        /// listMoeinGuid defaults to null.
        /// </summary>
        Task<List<GardeshTafsilBusiness>> GetFromVSanadDetAsync(
                            List<Guid> listTafsilGuid, int top,
                            DateTime? Date1 = null, DateTime? Date2 = null,
                            List<Guid> listMoeinGuid = null, Guid? kolGuid = null);
        /// <summary>
        /// Receives kol, moein and tafsil Guids as three separate sequences.
        /// </summary>
        Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<Guid> kolGuid, IEnumerable<Guid> moeinGuid, IEnumerable<Guid> tafsilGuid, short tryCount, string tranName, CancellationToken token);
        Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<GardeshTafsilBusiness> items,  short tryCount, string tranName, CancellationToken token);

    }
}
