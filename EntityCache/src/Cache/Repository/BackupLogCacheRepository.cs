/*
 * Wraps a backup-log database repository with a Guid-keyed timed in-memory cache whose items go
 * through the upload backup-log mapper. The lookup by file id and checksum skips the cache and
 * goes straight to the database repository. Disposal returns early when already disposed, and any
 * failure in it is logged rather than passed to the caller.
 */
using EntityCache.Business;
using EntityCache.Core.Repository;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class BackupLogCacheRepository: CacheRepositoryNoGuiId<BackupLogBusiness, Guid>, IBackupLogRepository
    {
        public BackupLogCacheRepository(IBackupLogRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            // Mapper is read during construction, which works because its getter returns a static
            // Instance rather than state set in this constructor.
            TimingCache = new TimingCache<Guid, BackupLogBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, BackupLogBusiness> TimingCache { get; set; }

        public Task<BackupLogBusiness> GetAsync(Guid fileId, long crc)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // The cast relies on DbRepository implementing IBackupLogRepository, and the row it
            // returns is not put into the TimingCache.
            return ((IBackupLogRepository)DbRepository).GetAsync(fileId, crc);
        }

        public override IItemMapper<BackupLogBusiness, BackupLogBusiness> Mapper
        {
            get
            {
                return Mapping.BusinessMappers.Upload.BackupLogMapper.Instance;
            }
        }

        public override void Dispose()
        {
            try
            {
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
