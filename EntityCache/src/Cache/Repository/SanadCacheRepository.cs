/*
 * Puts the ISanadRepository operations for SanadBusiness records behind CacheRepository, with a
 * Guid-keyed TimingCache built from the SanadMapper singleton. Each ISanadRepository member shown
 * here checks IsDisposed and throws ObjectDisposedException if it is set. Otherwise it returns the
 * database repository's task unchanged, so none of these lookups, reports, saves or removes reads
 * or writes the TimingCache in this class. The tasks are returned without await, so failures reach
 * the caller through the task and are not logged here.
 */
using EntityCache.Business;
using EntityCache.Business.Accounting;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers.Sanad;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class SanadCacheRepository : CacheRepository<SanadBusiness>, ISanadRepository
    {
        /// <summary>
        /// Same instance that is passed to the base constructor, kept as ISanadRepository so the
        /// Sanad-specific members can be called; set to null by Dispose.
        /// </summary>
        private ISanadRepository dbRepository;

        public SanadCacheRepository(ISanadRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            this.dbRepository = dbRepository;
            // Created after the base constructor has run, using the Mapper property's singleton.
            TimingCache = new TimingCache<Guid, SanadBusiness>(Mapper, CachingTime);
        }
        protected override TimingCache<Guid, SanadBusiness> TimingCache { get; set; }


        /// <summary>
        /// Looks up by number. GetBySanadNoAsync takes the same int but calls a separate database
        /// method, and this class does not relate the two.
        /// </summary>
        public System.Threading.Tasks.Task<SanadBusiness> GetAsync(int SanadNO)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetAsync(SanadNO);
        }

        public System.Threading.Tasks.Task<SanadBusiness> GetBySanadNoAsync(int sanadno)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetBySanadNoAsync(sanadno);
        }

        public System.Threading.Tasks.Task<SanadSt> GetSanadStBySanadNoAsync(int SanadNO)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetSanadStBySanadNoAsync(SanadNO);
        }

        /// <summary>
        /// Mode, ID, SanadNO and OLDSanadNO are all forwarded unchanged, with no checks here.
        /// </summary>
        public System.Threading.Tasks.Task<int> UpdateVSanadDetailAsync(short Mode, int ID, int SanadNO, int OLDSanadNO, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.UpdateVSanadDetailAsync(Mode, ID, SanadNO, OLDSanadNO, tryCount, tranName);
        }

        /// <summary>
        /// The cast calls the IRepository&lt;SanadBusiness&gt; GetAsync member, so the guid lookup
        /// goes to the database repository and this method never consults the TimingCache.
        /// </summary>
        public Task<SanadBusiness> GetAsync(Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return ((IRepository<SanadBusiness>)dbRepository).GetAsync(guid);
        }

        public Task<bool> SanadSortAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.SanadSortAsync();
        }

        /// <summary>
        /// SanadNOs is passed on as one string, with no parsing or validation here.
        /// </summary>
        public Task<bool> ChangeSanadStAsync(string SanadNOs, SanadSt ST, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.ChangeSanadStAsync(SanadNOs, ST, tryCount, tranName);
        }

        public override IItemMapper<SanadBusiness, SanadBusiness> Mapper => SanadMapper.Instance;

        /// <summary>
        /// Saves and removes change only the database; this class adds, updates or evicts no
        /// TimingCache entry.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SaveAsync(SanadBusiness Sanad, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.SaveAsync(Sanad, tryCount, tranName);
        }
        public Task<int> NextIdAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.NextIdAsync();
        }
        public Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.RemoveAsync(guid, tryCount, tranName);
        }
        public Task<int> GetSanadNoByGuidAsync(Guid Guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetSanadNoByGuidAsync(Guid);
        }
        public Task<bool> IsVSanadDetailAsync(int SanadNo)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.IsVSanadDetailAsync(SanadNo);
        }
        public Task<SanadSt> GetSanadStByGuidTypeAsync(Guid SanadGuid, Document SanadType)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetSanadStByGuidTypeAsync(SanadGuid, SanadType);
        }
        /// <summary>
        /// Same call as GetAsync(Guid): both cast to IRepository&lt;SanadBusiness&gt; and return
        /// its guid lookup.
        /// </summary>
        public Task<SanadBusiness> GetFromDbAsync(Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return ((IRepository<SanadBusiness>)dbRepository).GetAsync(guid);
        }

        /// <summary>
        /// All 21 filter arguments are forwarded in the same order, with no defaulting or range
        /// checks here. The order matters because several neighbouring parameters share a type,
        /// such as the four decimal debit and credit bounds, so a swap would still compile.
        /// </summary>
        public Task<List<SanadReportBusiness>> GetAllAsync(long number_1, long number_2, string numbers, decimal sum1, decimal sum2,
            Guid userGuid, DateTime date1, DateTime date2, short sanadST, string description, decimal debit_Min, decimal debit_Max, decimal credit_Min, decimal credit_Max
            , string rowDescription, Guid tafsilGuid, Guid moeinGuid, long tafsilCode1, long tafsilCode2, long moeinCode1, long moeinCode2)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetAllAsync(number_1, number_2, numbers, sum1, sum2, userGuid, date1, date2, sanadST, description, debit_Min,
                debit_Max, credit_Min, credit_Max, rowDescription, tafsilGuid, moeinGuid, tafsilCode1, tafsilCode2, moeinCode1, moeinCode2);
        }

        /// <summary>
        /// The date bounds are passed through without any check that date1 precedes date2.
        /// </summary>
        public Task<List<SanadDetReportBusiness>> GetAllRoznameSanadDetAsync(DateTime date1, DateTime date2)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetAllRoznameSanadDetAsync(date1, date2);
        }

        public Task<List<SanadDetRoznameKolBusiness>> GetAllSanadDetRoznameKolAsync(DateTime date1, DateTime date2)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetAllSanadDetRoznameKolAsync(date1, date2);
        }

        public Task<List<SanadDetReportBusiness>> GetMoein2TafsilsRptAsync(DateTime date1, DateTime date2, Guid moeinGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetMoein2TafsilsRptAsync(date1, date2, moeinGuid);
        }

        public Task<List<SanadDetReportBusiness>> GetTafsil2MoeinsRptAsync(DateTime date1, DateTime date2, Guid tafsilGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetTafsil2MoeinsRptAsync(date1, date2, tafsilGuid);
        }

        public Task<List<SanadDetRoznameKolBusiness>> GetTestTarazNameAsync(DateTime date)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetTestTarazNameAsync(date);
        }
        /// <summary>
        /// LoadDets is forwarded to the database repository, which decides whether detail rows are
        /// loaded.
        /// </summary>
        public Task<SanadBusiness> GetAsync(Guid SanadGuid, Document SanadType, bool LoadDets)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetAsync(SanadGuid, SanadType, LoadDets);
        }
        public Task<SanadBusiness> GetFromDbAsync(Guid sanadGuid, Document sanadType)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetFromDbAsync(sanadGuid, sanadType);
        }

        /// <summary>
        /// Returns at once when already disposed. Otherwise it drops the database reference, then
        /// lets the base class dispose, logging any exception instead of throwing it.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
