/*
 * Exposes upload file parts through the generic CacheRepository and passes every part-specific
 * operation straight to the database repository. The constructor casts the base DbRepository once
 * into a private field and builds the TimingCache from the Mapper and CachingTime. SaveAsync,
 * GetBytesAsync and SetRetryAsync call that field, while the other forwarding methods cast
 * DbRepository on each call. Each public method first checks IsDisposed and throws
 * ObjectDisposedException, and Dispose logs its errors rather than rethrowing them.
 */
using EntityCache.Core;
using EntityCache.Business;
using EntityCache.Core.Repository;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    /// <summary>
    /// Upload file part repository; every part-specific call is passed straight to the database and
    /// never touches the timing cache.
    /// </summary>
    public class UploadFilePartCacheRepository: CacheRepository<UploadFilePartBusiness>, IUploadFilePartRepository
    {
        /// <summary>
        /// The constructor parameter has the same name, so the constructor reaches this field with
        /// "this."; it holds the cast made from the base DbRepository, not from the parameter.
        /// </summary>
        private IUploadFilePartRepository dbRepository;
        public UploadFilePartCacheRepository(IRepository<UploadFilePartBusiness> dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            // This check runs right after the base constructor; a throw here leaves the field and
            // the TimingCache unset.
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // Reads the base DbRepository set by the base constructor and requires it to implement
            // IUploadFilePartRepository.
            this.dbRepository = (IUploadFilePartRepository)DbRepository;
            // Built from the Mapper override and CachingTime; none of the methods declared in this
            // class read or write it.
            TimingCache = new TimingCache<Guid, UploadFilePartBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, UploadFilePartBusiness> TimingCache { get; set; }
        
        public Task<List<UploadFilePartBusiness>> GetLastFilePartAsync(int top)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return ((IUploadFilePartRepository)DbRepository).GetLastFilePartAsync(top);
        }

        public Task ResetSentAsync(Guid fileId, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // Sent flags change only in the database; cached part entries are not updated.
            return ((IUploadFilePartRepository)DbRepository).ResetSentAsync(fileId, tryCount, tranName);
        }

        /// <summary>
        /// Both part counts come from the database, so changes made by SetSentAsync, ResetSentAsync
        /// or RemoveAllAsync show up at once, even while old part entries remain cached.
        /// </summary>
        public Task<int> GetTotalPartCountAsync(Guid fileId)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return ((IUploadFilePartRepository)DbRepository).GetTotalPartCountAsync(fileId);
        }

        public Task<int> GetPartSentCountAsync(Guid fileId)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return ((IUploadFilePartRepository)DbRepository).GetPartSentCountAsync(fileId);
        }

        public Task<List<string>> GetFileOrderAsync(Guid fileId)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return ((IUploadFilePartRepository)DbRepository).GetFileOrderAsync(fileId);
        }

        public Task<ReturnedSaveFuncInfo> RemoveAllAsync(Guid fileid, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // Removes parts in the database only; cached entries for the file stay until they
            // expire.
            return ((IUploadFilePartRepository)DbRepository).RemoveAllAsync(fileid, tryCount, tranName);
        }

        /// <summary>
        /// Takes a part Guid, not a file id; any cached copy of that part keeps its old sent state.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SetSentAsync(Guid filePart, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return ((IUploadFilePartRepository)DbRepository).SetSentAsync(filePart, tryCount, tranName);
        }

        /// <summary>
        /// Looks up the owning file id for a part Guid in the database rather than from a cached
        /// part entry.
        /// </summary>
        public Task<Guid> GetFileIdAsync(Guid filePart)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return ((IUploadFilePartRepository)DbRepository).GetFileIdAsync(filePart);
        }

        /// <summary>
        /// Part bytes are passed through and never stored in the cache.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SaveAsync(UploadFilePartBusiness item, byte[] bytes, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // Calls the field cast in the constructor instead of casting DbRepository again;
            // GetBytesAsync and SetRetryAsync do the same.
            return dbRepository.SaveAsync(item, bytes, tryCount, tranName);
        }

        public Task<byte[]> GetBytesAsync(Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetBytesAsync(guid);
        }

        public Task SetRetryAsync(DateTime addMinutes, Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // The retry time is passed as an absolute DateTime despite the parameter name.
            return dbRepository.SetRetryAsync(addMinutes, guid);
        }

        public override IItemMapper<UploadFilePartBusiness, UploadFilePartBusiness> Mapper
        {
            get
            {
                return Mapping.BusinessMappers.Upload.UploadFilePartMapper.Instance;
            }
        }

        public override void Dispose()
        {
            try
            {
                // A second Dispose call returns here when IsDisposed is already set, which skips
                // clearing the field and base disposal.
                if (IsDisposed)
                {
                    return;
                }
                // Cleared before base disposal so the cast copy no longer points at the database
                // repository.
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception exp)
            {
                // Errors raised while clearing or disposing are logged and not rethrown to the
                // caller.
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
    }
}
