/*
 * Repository contract for MoeinTafsilLevelRelationsBusiness rows that reads the relation from
 * either side as plain Guid lists and removes all rows for a moein Guid.
 */
using EntityCache.Business.Accounting;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IMoeinTafsilLevelRelationsRepository : IRepository<MoeinTafsilLevelRelationsBusiness>, INoGuidRepository<MoeinTafsilLevelRelationsBusiness>
    {
        Task<List<Guid>> GetInRelMoeinsAsync(Guid tafsilLevelGuid);
        Task<List<Guid>> GetInRelTafsilLevelsAsync(Guid moeinGuid);
        Task<ReturnedSaveFuncInfo> RemoveByMoeinGuidAsync(Guid MoeinGuid, short tryCount, string tranName);
    }
}
