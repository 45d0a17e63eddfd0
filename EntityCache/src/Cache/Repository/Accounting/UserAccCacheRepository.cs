using EntityCache.Business.Accounting;
using EntityCache.Core.Repository;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using System.Threading;
using System;

namespace EntityCache.Cache.Repository.Accounting
{
    /// <summary>
    /// Caches user accounts by Guid; the other lookups read the database repository.
    /// </summary>
    public class UserAccCacheRepository : SyncCacheRepository<UserAccBusiness>, IUserAccRepository
    {
        private IUserAccRepository _dbRepository;

        public UserAccCacheRepository(IUserAccRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, UserAccBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, UserAccBusiness> TimingCache { get; set; }

        public override IItemMapper<UserAccBusiness, UserAccBusiness> Mapper => UserAccMapper.Instance;

        public Task<UserAccBusiness> GetAsync(string userName, string password)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAsync(userName, password);
        }

        public new Task<ReturnedSaveFuncInfoWithValue<UserAccBusiness>> GetAsyncByCode(string userName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAsyncByCode(userName);
        }

        public Task<bool> CheckCodeAsync(string code, Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.CheckCodeAsync(code, guid);
        }

        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.ChangeStatusAsync(guid, status, tryCount, tranName);
        }

        public new Task<int> NextCodeAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.NextCodeAsync();
        }

        public new Task<bool> CheckUserNameAsync(string uName, Guid _guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.CheckUserNameAsync(uName, _guid);
        }

        public Task<UserAccBusiness> GetAsync(string uName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAsync(uName);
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
