/*
 * Puts a Guid-keyed time-based cache in front of the database repository for links between Moein
 * records and TafsilLevel records. The relation queries and the removal by Moein Guid check
 * IsDisposed and then go straight to the database, so they neither read nor update TimingCache;
 * only the inherited operations use it. Dispose drops the wrapped reference, hands off to the base
 * class, and logs rather than throws on failure.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using PacketParser.Entities;
using System.Threading.Tasks;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers.Accounting;

namespace EntityCache.Cache.Repository.Accounting
{
    public class MoeinTafsilLevelRelationsCacheRepository : CacheRepository<MoeinTafsilLevelRelationsBusiness> , IMoeinTafsilLevelRelationsRepository
    {
        #region Ctor

        private IMoeinTafsilLevelRelationsRepository dbRepository;

        public override IItemMapper<MoeinTafsilLevelRelationsBusiness, MoeinTafsilLevelRelationsBusiness> Mapper { get => MoeinTafsilLevelRelationMapper.Instance; }

        public MoeinTafsilLevelRelationsCacheRepository(IMoeinTafsilLevelRelationsRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Built once the base constructor has finished, with the mapper singleton and the same
            // CachingTime.
            TimingCache = new TimingCache<Guid, MoeinTafsilLevelRelationsBusiness>(Mapper, CachingTime);
        }
        #endregion

        protected override TimingCache<Guid, MoeinTafsilLevelRelationsBusiness> TimingCache { get; set; }

        #region Method

        public Task<List<Guid>> GetInRelMoeinsAsync(Guid tafsilLevelGuid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // Returns only Guids read from the database, not cached relation objects.
            return dbRepository.GetInRelMoeinsAsync(tafsilLevelGuid);
        }

        public Task<List<Guid>> GetInRelTafsilLevelsAsync(Guid moeinGuid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetInRelTafsilLevelsAsync(moeinGuid);
        }

        public Task<ReturnedSaveFuncInfo> RemoveByMoeinGuidAsync(Guid MoeinGuid, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // The removal is done in the database only; this method does not touch TimingCache.
            return dbRepository.RemoveByMoeinGuidAsync(MoeinGuid, tryCount, tranName);
        }





        #region Dispose
        public override void Dispose()
        {
            try
            {
                // A second Dispose returns here without calling the base again.
                if (IsDisposed)
                    return;
                this.dbRepository = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }


        #endregion
        #endregion
    }
}
