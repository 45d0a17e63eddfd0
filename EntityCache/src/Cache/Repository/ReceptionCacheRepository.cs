/*
 * Reception repository whose cached entity operations live in the CacheEntityRepository base. The
 * methods here hand filtered list queries, Id2 lookups and direct reads by Guid to the database
 * repository. Each public method first throws ObjectDisposedException once the instance is
 * disposed. NextId2Async works out the next Id2 from the database value, falls back to the last
 * Id2 saved in user information, and finally to 1.
 */
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using EntityCache.Core.Repository;
using BizRep=EntityCache.Business.ReceptionReportBusiness;
using EntityCache.Mapping.BusinessMappers;
using EntityCache.Business;
using EntityCache.Core;

namespace EntityCache.Cache.Repository
{
    public class ReceptionCacheRepository : CacheEntityRepository<ReceptionBusiness,BizRep>, IReceptionRepository
    {
        protected IReceptionRepository DbRepository { get; set; }

        public ReceptionCacheRepository(IReceptionRepository dbRepository, int CachingTimeSeconds) : base(dbRepository, CachingTimeSeconds)
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // The base constructor has already received dbRepository, and a null one is rejected
            // here with ArgumentNullException.
            this.DbRepository = dbRepository ?? throw new ArgumentNullException(nameof(dbRepository));
        }

        public override IItemMapper<ReceptionBusiness, ReceptionBusiness> Mapper
        {
            get
            {
                return ReceptionMapper.Instance;
            }
        }

        /// <summary>
        /// The filtered list is always queried from the database. description defaults to an empty
        /// string, while every other filter defaults to null.
        /// </summary>
        public Task<List<BizRep>> GetAllAsync(
            DateTime? minDate = null,
            DateTime? maxDate = null,
            bool? isdelivered = null,
            bool? isSent = null,
            string description = "",
            bool? isTemp = null, 
            string CusFullName = null,
            decimal? StartSum = null,
            decimal? EndSum = null,
            DependencyType? DependencyType = null)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return DbRepository.GetAllAsync(minDate, maxDate, isdelivered, isSent, description, isTemp, CusFullName, StartSum, EndSum, DependencyType);
        }

        /// <summary>
        /// Returns the database value plus 1 when it is positive. For example, 41 gives 42.
        /// Otherwise it returns LastReceptionId2 plus 1, so 0 from the database with a saved 7
        /// gives 8. With neither value it returns 1.
        /// </summary>
        public async Task<int> NextId2Async()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (PerfMonitor perMonitor = new PerfMonitor())
            {
                try
                {
                    int ret = await DbRepository.NextId2Async();
                    if (ret > 0)
                        return ret + 1;
                    else
                    {
                        UserInformationBusiness userInfo = UserInformationBusiness.Get();
                        // A lifted comparison involving null is false, so a missing user
                        // information record or a missing LastSaved leads to 1.
                        if (userInfo?.LastSaved?.LastReceptionId2 > 0)
                            return userInfo.LastSaved.LastReceptionId2 + 1;
                        else
                            return 1;
                    }

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Errors are logged and passed on to the caller.
                    throw;
                }
            }
        }

        public Task<Guid> Id2ToGuidAsync(int id2)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return DbRepository.Id2ToGuidAsync(id2);
        }

        /// <summary>
        /// Reads straight from DbRepository, so this method always returns the stored record and
        /// places nothing in a cache.
        /// </summary>
        public Task<ReceptionBusiness> GetFromDbAsync(Guid guid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return DbRepository.GetAsync(guid);
        }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                // Only the reference is dropped, and the base class handles the rest of the
                // disposal.
                DbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
