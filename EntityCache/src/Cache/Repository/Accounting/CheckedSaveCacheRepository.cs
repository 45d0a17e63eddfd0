/*
 * Caches CheckedSaveBusiness items by Guid over an ICheckedSaveRepository, with CheckedSaveMapper
 * copying items into a TimingCache that lives for the given caching time. The filtered GetAllAsync
 * and both DeleteAsync overloads do not use the cache. Each one checks IsDisposed, then forwards
 * straight to the stored database repository and returns its result unchanged. Once Dispose has
 * run, these calls throw ObjectDisposedException instead of reaching the released reference.
 */
using EntityCache.Business;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Accounting
{
    /// <inheritdoc/>
    public class CheckedSaveCacheRepository : CacheRepository<CheckedSaveBusiness>, ICheckedSaveRepository
    {
        public override IItemMapper<CheckedSaveBusiness, CheckedSaveBusiness> Mapper => CheckedSaveMapper.Instance;
        public CheckedSaveCacheRepository(ICheckedSaveRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }


            // A typed copy is kept because the report and delete methods below need members of
            // ICheckedSaveRepository beyond what the base uses.
            this.dbRepository = dbRepository;

            TimingCache = new TimingCache<Guid, CheckedSaveBusiness>(Mapper, CachingTime);
        }

        // امن
        protected override TimingCache<Guid, CheckedSaveBusiness> TimingCache { get; set; }

        /// <summary>
        /// reportType and hesabGuid go to the database as given. The returned list is not added to
        /// TimingCache, so a later lookup by Guid still goes through the base path.
        /// </summary>
        public async Task<List<CheckedSaveBusiness>> GetAllAsync(short reportType, Guid hesabGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            return await dbRepository.GetAllAsync(reportType, hesabGuid);

        }

        private ICheckedSaveRepository dbRepository;
        /// <summary>
        /// This overload narrows the delete by TafsilGuid and the d1 to d2 dates. tranName is
        /// passed on untouched, and the ReturnedSaveFuncInfo from the database is returned as is.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> DeleteAsync(short reportType, Guid TafsilGuid, DateTime d1, DateTime d2, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            return await dbRepository.DeleteAsync(reportType, TafsilGuid, d1, d2, tranName);
        }

        /// <summary>
        /// This overload deletes by report type and hesabGuid only, with no date bounds.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> DeleteAsync(short reportType, Guid hesabGuid, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            return await dbRepository.DeleteAsync(reportType, hesabGuid, tranName);
        }

        public bool IsDisposed { get; private set; }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                // After this, every forwarding method above throws ObjectDisposedException, and a
                // second Dispose returns early.
                IsDisposed = true;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
            }
        }
    }
}
