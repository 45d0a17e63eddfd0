/*
 * Caches backup settings under int keys: the constructor hands the database repository to the
 * non-Guid base class, then builds a TimingCache from the Mapper override and CachingTime.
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
    /// <summary>
    /// Backup settings cache keyed by int, unlike the Guid-keyed backup caches.
    /// </summary>
    public class BackupSettingCacheRepository: CacheRepositoryNoGuiId<BackupSettingsBusiness, int>, IBackupSettingRepository
    {
        public BackupSettingCacheRepository(INoGuidRepository<BackupSettingsBusiness> dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            // The key type must match the int key of the non-Guid base repository.
            TimingCache = new TimingCache<int, BackupSettingsBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<int, BackupSettingsBusiness> TimingCache { get; set; }

        public override IItemMapper<BackupSettingsBusiness, BackupSettingsBusiness> Mapper
        {
            get
            {
                // The constructor reads this property when it creates the TimingCache, so cached
                // items are handled by this mapper.
                return Mapping.BusinessMappers.Upload.BackupSettingMapper.Instance;
            }
        }

        public override void Dispose()
        {
            try
            {
                // A repeated Dispose call returns here without running base disposal again.
                if (IsDisposed)
                {
                    return;
                }
                base.Dispose();
            }
            catch (Exception exp)
            {
                // Exceptions from base disposal are logged and not rethrown to the caller.
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
    }
}
