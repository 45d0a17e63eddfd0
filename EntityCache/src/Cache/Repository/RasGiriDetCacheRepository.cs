/*
 * Adds master-detail operations to the Guid-keyed CacheRepository for RasGiriDetBusiness rows. The
 * save-range, get-by-master and remove-by-master methods each check for disposal and then return
 * the database repository's task directly. These batch operations therefore bypass the TimingCache
 * and leave it unchanged in this class.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class RasGiriDetCacheRepository : CacheRepository<RasGiriDetBusiness>, IRasGiriDetRepository
    {
        private IRasGiriDetRepository DbRepository;
        public RasGiriDetCacheRepository(IRasGiriDetRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            DbRepository = dbRepository;
            // Built after the base constructor, with the RasGiriDetMapper singleton from Mapper.
            TimingCache = new TimingCache<Guid, RasGiriDetBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, RasGiriDetBusiness> TimingCache { get; set; }

        /// <summary>
        /// Returns the underlying task without awaiting it, so a failure reaches the caller through
        /// the task rather than being logged here.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<RasGiriDetBusiness> lst, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return DbRepository.SaveRangeAsync(lst, tryCount, tranName);
        }
        public Task<List<RasGiriDetBusiness>> GetAllByMasterGuidAsync(Guid masterGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return DbRepository.GetAllByMasterGuidAsync(masterGuid);
        }
        /// <summary>
        /// Deleting rows by master guid goes straight to the database; no TimingCache entry is
        /// touched here.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> RemoveAllByMasterGuidAsync(Guid masterGuid, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return DbRepository.RemoveAllByMasterGuidAsync(masterGuid, tryCount, tranName);
        }

        public override IItemMapper<RasGiriDetBusiness, RasGiriDetBusiness> Mapper => RasGiriDetMapper.Instance;

        /// <summary>
        /// Returns at once when already disposed. Otherwise it drops the database reference, lets
        /// the base class finish, and logs any exception.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                DbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
