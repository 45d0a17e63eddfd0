/*
 * Adds a Guid-keyed timed cache over any IRepository of backup times, and maps cached items with
 * the upload backup-time mapper. Beyond what CacheRepository provides, it adds only mapper
 * selection and guarded disposal.
 */
using EntityCache.Core;
using EntityCache.Business;
using EntityCache.Core.Repository;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;

namespace EntityCache.Cache.Repository
{
    public class BackupTimeCacheRepository: CacheRepository<BackupTimeBusiness>, IBackupTimeRepository
    {
        /// <summary>
        /// The constructor accepts the general IRepository rather than IBackupTimeRepository, so
        /// any repository of BackupTimeBusiness can back this cache.
        /// </summary>
        public BackupTimeCacheRepository(IRepository<BackupTimeBusiness> dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            TimingCache = new TimingCache<Guid, BackupTimeBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, BackupTimeBusiness> TimingCache { get; set; }

        public override IItemMapper<BackupTimeBusiness, BackupTimeBusiness> Mapper
        {
            get
            {
                return Mapping.BusinessMappers.Upload.BackupTimeMapper.Instance;
            }
        }

        public override void Dispose()
        {
            try
            {
                // An already disposed instance returns before reaching the base, and failures in
                // base.Dispose are logged instead of rethrown.
                if (IsDisposed)
                {
                    return;
                }
                base.Dispose();
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
    }
}
