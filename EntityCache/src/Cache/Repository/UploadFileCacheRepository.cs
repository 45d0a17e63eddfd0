/*
 * Puts a Guid-keyed timed cache in front of an upload-file database repository and maps items with
 * the upload-file mapper. Three extra lookups are added: by checksum, by file id, and whether a
 * file was fully sent. Each one checks for disposal and then forwards to the database repository,
 * bypassing the cache.
 */
using EntityCache.Core;
using EntityCache.Business;
using EntityCache.Core.Repository;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class UploadFileCacheRepository: CacheRepository<UploadFileBusiness>, IUploadFileRepository
    {
        /// <summary>
        /// No parameter is named CachingTime, so CachingTime in the body is the inherited member,
        /// not the CachingTimeSeconds argument itself.
        /// </summary>
        public UploadFileCacheRepository(IRepository<UploadFileBusiness> dbRepository, int CachingTimeSeconds) : base(dbRepository, CachingTimeSeconds)
        {
            TimingCache = new TimingCache<Guid, UploadFileBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, UploadFileBusiness> TimingCache { get; set; }

        public Task<UploadFileBusiness> GetAsync(long crc)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // DbRepository is cast to IUploadFileRepository on every call. The constructor takes
            // only IRepository, so a backing repository without that interface throws
            // InvalidCastException here.
            return ((IUploadFileRepository)DbRepository).GetAsync(crc);
        }

        public Task<UploadFileBusiness> GetByFileIdAsync(Guid fileid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return ((IUploadFileRepository)DbRepository).GetByFileIdAsync(fileid);
        }

        public Task<bool> IsSentCompleteAsync(Guid fileId)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return ((IUploadFileRepository)DbRepository).IsSentCompleteAsync(fileId);
        }

        public override IItemMapper<UploadFileBusiness, UploadFileBusiness> Mapper
        {
            get
            {
                return Mapping.BusinessMappers.Upload.UploadFileMapper.Instance;
            }
        }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    // This returns early once the instance is disposed, and any exception from
                    // base.Dispose is logged and swallowed.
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
