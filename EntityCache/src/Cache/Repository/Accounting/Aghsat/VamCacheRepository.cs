/*
 * Serves VamBusiness records through a cache layer. The base CacheRepository receives the database
 * repository and caching time, and this class adds a Guid-keyed TimingCache that uses the shared
 * VamMapper. NextId2Async, ChangeStatusAsync and GetAllAsync bypass the cache: each checks the
 * disposed flag and then passes its arguments unchanged to the wrapped database repository. After
 * Dispose the database reference is cleared, so any of these calls throws ObjectDisposedException
 * instead of reaching a null repository.
 */
using EntityCache.Core;
using EntityCache.Core.Repository.Accounting.Aghsat;
using EntityCache.Business.Accounting.Aghsat;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Accounting.Aghsat
{

    #region VamCache

    public class VamCacheRepository : CacheRepository<VamBusiness>, IVamRepository
    {

        #region Properties

        /// <summary>
        /// Typed as IVamRepository so the Vam-specific calls can be forwarded to it; cleared on
        /// Dispose.
        /// </summary>
        IVamRepository dbRepository;

        #endregion

        public override PacketParser.Mapping.IItemMapper<VamBusiness, VamBusiness> Mapper
        {
            get
            {
                return EntityCache.Mapping.BusinessMappers.Accounting.Aghsat.VamMapper.Instance;
            }
        }
        public VamCacheRepository(IVamRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (this.IsDisposed) throw new ObjectDisposedException(this.GetType().Name);

            this.dbRepository = dbRepository;
            // The cache is built with the same mapper and caching time that the base constructor
            // received.
            TimingCache = new TimingCache<Guid, VamBusiness>(Mapper, CachingTime);
        }

        #region Cache

        protected override TimingCache<Guid, VamBusiness> TimingCache
        {
            get;
            set;
        }
        #endregion

        #region Database methods

        #region NextId
        public Task<int> NextId2Async()
        {
            if (this.IsDisposed) throw new ObjectDisposedException(this.GetType().Name);

            // Forwarded as is, without reading or filling the TimingCache.
            return this.dbRepository.NextId2Async();
        }
        #endregion

        #region Save
        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, String tranName)
        {
            if (this.IsDisposed) throw new ObjectDisposedException(this.GetType().Name);

            return this.dbRepository.ChangeStatusAsync(guid, status, tryCount, tranName);
        }
        #endregion

        #region GetAll
        /// <summary>
        /// Does not use context indexer [this] !!!!!!!!!!!!!!!!!!!
        /// </summary>
        public Task<List<VamBusiness>> GetAllAsync(String search, CancellationTokenSource token, Boolean getStatusFalse = false)
        {
            if (this.IsDisposed) throw new ObjectDisposedException(this.GetType().Name);

            return this.dbRepository.GetAllAsync(search, token, getStatusFalse);
        }
        #endregion

        #endregion


        #region IDisposable

        public Boolean IsDisposed { get; private set; }
        #region Dispose
        /// <summary>
        /// The flag is set before base.Dispose, so a repeated call returns at once. Any exception
        /// is logged rather than thrown, so callers of Dispose never see one.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                this.IsDisposed = true;
                this.dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion

        #endregion

    }

    #endregion
}
