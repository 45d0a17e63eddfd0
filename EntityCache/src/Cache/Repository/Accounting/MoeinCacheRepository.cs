/*
 * Puts a time-based cache keyed by Guid in front of the database repository for Moein records, and
 * adds Moein-specific lookups, saves and account updates to the inherited cached operations. Most
 * added methods check IsDisposed and forward straight to the wrapped repository without touching
 * TimingCache. SaveRangeAsync and UpdateAccountAsync are the write paths that bring cached items
 * in line after the database call. Dispose drops the wrapped repository before handing off to the
 * base class.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers.Accounting;

namespace EntityCache.Cache.Repository.Accounting
{
    public class MoeinCacheRepository : CacheRepository<MoeinBusiness>, IMoeinRepository
    {
        #region Ctor

        /// <summary>
        /// Typed as IMoeinRepository so members beyond the base type can be forwarded; Dispose sets
        /// it to null.
        /// </summary>
        private IMoeinRepository dbRepository;

        /// <summary>
        /// Returns the shared singleton on each read instead of storing it, so it already has a
        /// value in the constructor body where TimingCache is built.
        /// </summary>
        public override IItemMapper<MoeinBusiness, MoeinBusiness> Mapper { get => MoeinMapper.Instance; }

        public MoeinCacheRepository(IMoeinRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Built after the base constructor has run, with the same mapper and CachingTime that
            // the base received.
            TimingCache = new TimingCache<Guid, MoeinBusiness>(Mapper, CachingTime);
        }
        #endregion

        protected override TimingCache<Guid, MoeinBusiness> TimingCache { get; set; }

        #region Method

        public Task<MoeinBusiness> GetAsync(string moeinCode)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // Lookup by code goes to the database; the result is not placed in TimingCache.
            return dbRepository.GetAsync(moeinCode);
        }

        public Task<ReturnedSaveFuncInfo> SaveMoeinRelationTafsilLevelAsync(Guid moeinGuid, List<TafsilLevelBusiness> lst, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.SaveMoeinRelationTafsilLevelAsync(moeinGuid, lst, tryCount, tranName);
        }

        public Task<List<TafsilLevelBusiness>> GetAllMoeinRelationTafsilLevelAsync(Guid moeinGuid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAllMoeinRelationTafsilLevelAsync(moeinGuid);
        }

        public async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<MoeinBusiness> lstHesabsListMoein, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // A null or empty list returns a ReturnedSaveFuncInfo built with no arguments, and the
            // database is not called.
            if (lstHesabsListMoein == null || lstHesabsListMoein.Count() <= 0)
                return new ReturnedSaveFuncInfo();
            using (PerfMonitor monitor = new PerfMonitor())
            {

                try
                {
                    ReturnedSaveFuncInfo ret = await dbRepository.SaveRangeAsync(lstHesabsListMoein, tryCount, tranName);
                    // The cache is refreshed only after the database save succeeds, so a failed
                    // save leaves the cached entries as they were.
                    if (ret.HasError) return ret;
                    // Each saved item is written under its own Guid, so a list of three items
                    // makes three UpdateTime calls, each passing the list's own object.
                    foreach (MoeinBusiness item in lstHesabsListMoein)
                    {
                        TimingCache.UpdateTime(item.Guid, item);
                    }
                    return ret;
                }
                catch (ThreadAbortException)
                {
                    // A thread abort yields null instead of a result object, so callers must allow
                    // for a null return.
                    return null;
                }
                catch (Exception ex)
                {
                    // Other exceptions are wrapped in the result rather than thrown; unlike
                    // UpdateAccountAsync, they are not logged here.
                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }


        public async Task<ReturnedSaveFuncInfo> UpdateAccountAsync(List<Guid> guids, decimal sum, short tryCount, string tranName)
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    // Because this check sits inside the try, a disposed repository produces a
                    // logged error result here rather than a thrown exception.
                    if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
                    ReturnedSaveFuncInfo ret = await dbRepository.UpdateAccountAsync(guids, sum, tryCount, tranName);
                    // The refresh runs whatever ret reports, and is skipped for a null or empty
                    // list; two Guids mean two database reads and two Map calls.
                    if (guids?.Count > 0)
                        foreach (var g in guids)
                        {
                            var mapper = Mapper;
                            // The cast selects the Guid overload of the generic repository
                            // interface, reading a fresh copy from the database.
                            var source = await ((IRepository<MoeinBusiness>)dbRepository).GetAsync(g);
                            // Resolves to the inherited Guid overload on this repository, giving
                            // the object it serves for g.
                            var target = await GetAsync(g);
                            // Copies the database values onto that served object.
                            mapper.Map(source, target);
                        }
                    return ret;

                }

                catch (ThreadAbortException)
                {
                    return null;
                }
                catch (Exception ex)
                {
                    // Failures are logged and returned as an error result, not rethrown.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }

        public Task<List<MoeinBusiness>> GetAllAsync(Guid kolGuid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAllAsync(kolGuid);
        }

        /// <summary>
        /// The getStatusFalse argument is passed on to the database call.
        /// </summary>
        public Task<List<MoeinBusiness>> GetAllAsync(string search, Guid groupGuid, CancellationTokenSource token, bool getStatusFalse =false)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // Passed through unchanged, token source included; nothing is read from or put into
            // TimingCache.
            return dbRepository.GetAllAsync(search, groupGuid, token, getStatusFalse);
        }

        public Task<string> NextCodeInGroupAsync(Guid KolGuid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.NextCodeInGroupAsync(KolGuid);
        }

        public Task<MoeinBusiness> GetAsync(string CodeMoein, string CodeKol)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAsync(CodeMoein, CodeKol);
        }

        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // Only the database is written; this method does not touch TimingCache.
            return dbRepository.ChangeStatusAsync(guid, status, tryCount, tranName);
        }



        #region Dispose
        public override void Dispose()
        {
            try
            {

                // Once the base reports disposal, a repeat call returns here without calling the
                // base again.
                if (IsDisposed)
                    return;
                // Cleared before base.Dispose, so the reference is released even if the base call
                // throws.
                this.dbRepository = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                // Errors during disposal are logged and swallowed rather than rethrown.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }


        #endregion
        #endregion
    }
}
