/*
 * Puts a Guid-keyed timed cache in front of a backup-schedule database repository, with the upload
 * backup-schedule mapper for cached items. It declares no queries of its own, so reading and
 * saving come from the CacheRepository base.
 */
using EntityCache.Business;
using EntityCache.Core.Repository;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;

namespace EntityCache.Cache.Repository
{
    public class BackupScheduleCacheRepository: CacheRepository<BackupScheduleBusiness>, IBackupScheduleRepository
    {
        public BackupScheduleCacheRepository(IBackupScheduleRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            // The Mapper getter is safe to call from the constructor because it only returns a
            // static Instance.
            TimingCache = new TimingCache<Guid, BackupScheduleBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, BackupScheduleBusiness> TimingCache { get; set; }

        public override IItemMapper<BackupScheduleBusiness, BackupScheduleBusiness> Mapper
        {
            get
            {
                return Mapping.BusinessMappers.Upload.BackupScheduleMapper.Instance;
            }
        }

        public override void Dispose()
        {
            try
            {
                // A second Dispose is a no-op, and an exception from base.Dispose is logged and
                // swallowed, so callers never see it.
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
