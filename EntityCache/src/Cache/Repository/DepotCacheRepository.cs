/*
 * Wraps the depot database repository and supplies the base CacheRepository with a Guid-keyed
 * TimingCache built from the DepotMapper singleton. Name lookups and status changes are not cached
 * here. After a disposal check, both go straight to the database repository.
 */
using EntityCache.Business;
using EntityCache.Cache.Repository;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers.OrderDepot;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class DepotCacheRepository : CacheRepository<DepotBusiness>, IDepotRepository
    {
        #region Constructor
        public DepotCacheRepository(IRepository<DepotBusiness> dbRepository,int cachingTime) : base(dbRepository, cachingTime)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // Throws InvalidCastException unless the repository also implements IDepotRepository.
            DbDepotRepository = (IDepotRepository)dbRepository;
            // Mapper is a virtual property overridden below, so the cache is built with
            // DepotMapper.
            TimingCache = new TimingCache<Guid, DepotBusiness>(Mapper, CachingTime);
        }
        #endregion

        #region Properties
        protected IDepotRepository DbDepotRepository { get; set; }
        protected override TimingCache<Guid, DepotBusiness> TimingCache { get; set; }
        #endregion

        #region GetByName
        public Task<DepotBusiness> GetByNameAsync(string name)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // Every name lookup reads from the database. Its results are not stored in
            // TimingCache.
            return DbDepotRepository.GetByNameAsync(name);
        }
        #endregion

        #region ChangeStatusAsync
        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // Status changes are written to the database only. An item already in TimingCache is
            // not updated by this method.
            return DbDepotRepository.ChangeStatusAsync(guid, status, tryCount, tranName);
        }
        #endregion

        #region Mapping
        public override IItemMapper<DepotBusiness, DepotBusiness> Mapper { get { return DepotMapper.Instance; } }
        #endregion

        #region DisposeMethod
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // The property is set to null before base disposal. A repeated Dispose returns
                // early at the guard above.
                DbDepotRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        #endregion
    }
}
