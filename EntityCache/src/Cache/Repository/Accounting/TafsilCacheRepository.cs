using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System;

namespace EntityCache.Cache.Repository.Accounting
{
    /// <summary>
    /// Caches accounts (tafsil) by Guid; the other lookups read the database repository.
    /// </summary>
    public class TafsilCacheRepository : CacheRepository<TafsilBusiness>, ITafsilRepository
    {
        private ITafsilRepository _dbRepository;

        public TafsilCacheRepository(ITafsilRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, TafsilBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, TafsilBusiness> TimingCache { get; set; }

        public override IItemMapper<TafsilBusiness, TafsilBusiness> Mapper => TafsilMapper.Instance;

        public Task<TafsilBusiness> GetAsync(Guid hesabGuid, HesabType hesabtype)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAsync(hesabGuid, hesabtype);
        }

        public Task<TafsilBusiness> GetAsync(long tafsilCode)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAsync(tafsilCode);
        }

        public Task<bool> IsEmptyCodeTafsilAsync(long tafsilCode, Guid GuidHesab, Guid tafsilLevelGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.IsEmptyCodeTafsilAsync(tafsilCode, GuidHesab, tafsilLevelGuid);
        }

        public Task<String> NextTafsilSayerAsync(Guid ParentGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.NextTafsilSayerAsync(ParentGuid);
        }

        public Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<TafsilBusiness> lstHesabsListTafsil, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.SaveRangeAsync(lstHesabsListTafsil, tryCount, tranName);
        }

        public Task<ReturnedSaveFuncInfo> UpdateAccountAsync(List<Guid> guids, decimal sum, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.UpdateAccountAsync(guids, sum, tryCount, tranName);
        }

        public Task<TafsilBusiness> GetByTypeAndCodeAsync(HesabType hesabType, string trim)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetByTypeAndCodeAsync(hesabType, trim);
        }

        public Task<List<TafsilBusiness>> GetAllAsync(HesabType? hesabType = null, List<Guid> listTafsilLevels = null)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(hesabType, listTafsilLevels);
        }

        public Task<ReturnedSaveFuncInfoWithValue<long>> GetNextCodeAsync(Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetNextCodeAsync(guid);
        }

        public Task<decimal> GetSandoghsBalanceAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetSandoghsBalanceAsync();
        }

        public Task<decimal> GetBanksBalanceAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetBanksBalanceAsync();
        }

        public Task<bool> IsCodeTafsilInRangeAsync(string txtCodeText, Guid tfGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.IsCodeTafsilInRangeAsync(txtCodeText, tfGuid);
        }

        public Task<long> NextCodeInGroupAsync(Guid tfGuid, string tanName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.NextCodeInGroupAsync(tfGuid, tanName);
        }

        public Task<ReturnedSaveFuncInfo> ChecngeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.ChecngeStatusAsync(guid, status, tryCount, tranName);
        }

        public Task<List<TafsilBusiness>> GetAllByTafsilLevelAsync(Guid tfGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllByTafsilLevelAsync(tfGuid);
        }

        public Task<List<TafsilBusiness>> GetAllAsync(string search, CancellationTokenSource token, HesabType? type = null, List<Guid> TafsilLevelGuids = null, bool getStatusFalse = false)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(search, token, type, TafsilLevelGuids, getStatusFalse);
        }

        public Task<List<SanadDetReportBusiness>> GetAllGardeshSanadAsync(DateTime Date1, DateTime Date2, string Code1, string Code2, string CodeMoein, string Code)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllGardeshSanadAsync(Date1, Date2, Code1, Code2, CodeMoein, Code);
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
