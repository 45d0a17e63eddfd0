using EntityCache.Business.Advertise;
using EntityCache.Business;
using EntityCache.Core.Repository.Advertise;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers.Advertise;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System;

namespace EntityCache.Cache.Repository.Advertise
{
    /// <summary>
    /// Caches SimCard items by Guid in a timed cache; the other lookups read the database repository.
    /// </summary>
    public class SimCardCacheRepository : CacheRepository<SimCardBusiness>, ISimCardRepository
    {
        private ISimCardRepository _dbRepository;

        public SimCardCacheRepository(ISimCardRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, SimCardBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, SimCardBusiness> TimingCache { get; set; }

        public override IItemMapper<SimCardBusiness, SimCardBusiness> Mapper => SimcardMapper.Instance;

        public Task<long> GetNextNumberAsync(Int16 advType, Int16 maxDailyCountDivar, Int16 maxDailyCountSheypoor, string IP, Int16 maxMountlyCountDivar, Int16 maxMountlyCountSheypoor, Int32 maxAdvCountInIpInDayDivar, Int32 maxAdvCountInIpInDaySheypoor)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetNextNumberAsync(advType, maxDailyCountDivar, maxDailyCountSheypoor, IP, maxMountlyCountDivar, maxMountlyCountSheypoor, maxAdvCountInIpInDayDivar, maxAdvCountInIpInDaySheypoor);
        }

        public Task<List<long>> GetSimCardsForSendAdvAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetSimCardsForSendAdvAsync();
        }

        public Task<string> GetOwnerNameAsync(long simCardNumber)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetOwnerNameAsync(simCardNumber);
        }

        public Task<ReturnedSaveFuncInfo> SaveAsync(List<SimCardBusiness> lst, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.SaveAsync(lst, tryCount, tranName);
        }

        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, Boolean status, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.ChangeStatusAsync(guid, status, tryCount, tranName);
        }

        public Task<List<SimCardBusiness>> GetAllAsync(string search, Guid ownerGuid, System.Threading.CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(search, ownerGuid, token, getStatusFalse);
        }

        public Task<SimCardBusiness> GetAsync(Int64 number)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAsync(number);
        }

        public Task<bool> CheckNumberAsync(Int64 number,Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.CheckNumberAsync(number, guid);
        }

        public Task<bool> CheckUserNameAsync(String username,Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.CheckUserNameAsync(username, guid);
        }

        public Task<List<SimCardBusiness>> GetAllSpecialAsync(System.Linq.Expressions.Expression<Func<PacketParser.Entities.Interfaces.Advertise.ISimCard, bool>> where = null)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllSpecialAsync(where);
        }

        public Task<List<SimCardBusiness>> GetAllAsync(Guid OwnerGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(OwnerGuid);
        }

        public Task<int> DeleteCountAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.DeleteCountAsync();
        }

        public Task<ReturnedSaveFuncInfo> UpdateAllSheypoorBlocks(bool state, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.UpdateAllSheypoorBlocks(state, tryCount, tranName);
        }

        public Task<List<SimCardBusiness>> GetAllBySpAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllBySpAsync();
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
