using EntityCache.Business.Accounting;
using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System;

namespace EntityCache.Cache.Repository
{
    /// <summary>
    /// Caches the files whose download is to be tried again.
    /// </summary>
    public class FileInfoReTryDownloadCacheRepository : CacheRepository<FileInfoReTryDownloadBusiness>, IFileInfoReTryDownloadRepository
    {
        private IFileInfoReTryDownloadRepository _dbRepository;

        public FileInfoReTryDownloadCacheRepository(IFileInfoReTryDownloadRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, FileInfoReTryDownloadBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, FileInfoReTryDownloadBusiness> TimingCache { get; set; }

        public override IItemMapper<FileInfoReTryDownloadBusiness, FileInfoReTryDownloadBusiness> Mapper => FileInfoMapper.Instance;

        public Task<List<FileInfoReTryDownloadBusiness>> GetFilesByPartAsync(FileManagement_Parts part)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetFilesByPartAsync(part);
        }

        public Task<FileInfoReTryDownloadBusiness> GetAsync(string name, string subDirectory, FileManagement_Parts part)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAsync(name, subDirectory, part);
        }

        public Task<List<FileInfoReTryDownloadBusiness>> GetAllForDownloadAsync(short tryCount = 10)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllForDownloadAsync(tryCount);
        }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                _dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
