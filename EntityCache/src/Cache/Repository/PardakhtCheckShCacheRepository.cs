using Core.Repository;
using EntityCache.Business;
using EntityCache.Core;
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
    /// Passed-on cheque lines of payments, read and written by payment Guid.
    /// </summary>
    public class PardakhtCheckShCacheRepository : MasterCacheRepository<PardakhtCheckShBusiness>, IPardakhtCheckShRepository
    {
        private IPardakhtCheckShRepository _dbRepository;

        public PardakhtCheckShCacheRepository(IPardakhtCheckShRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;
        }

        public Task<List<PardakhtCheckShBusiness>> GetAllAsync(Guid guid, string number)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(guid, number);
        }

        public Task<PardakhtCheckShBusiness> GetAsync(Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAsync(guid);
        }

        public Task<List<PardakhtCheckShBusiness>> GetAllAsync(string search, CancellationTokenSource token, short? Status = null)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(search, token, Status);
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
