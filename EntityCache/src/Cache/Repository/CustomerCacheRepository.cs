/*
 * Serves customer lookups from the in-memory Entities store first and falls back to a database
 * repository on a miss, writing any database hit back into Entities. Each lookup checks
 * IsDisposed, times itself with a PerfMonitor, and turns any exception into a logged null result.
 * Status changes bypass the store and go straight to the database repository. The constructor
 * casts the detail repository it receives to ICustomerRepository, so the object passed in must
 * implement both interfaces.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using EntityCache.Mapping.BusinessMappers.Customer;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    /// <summary>
    /// Builds on DetailCacheRepository and also implements ICustomerRepository, so it can be used
    /// wherever the database-backed customer repository is expected.
    /// </summary>
    public class CustomerCacheRepository : DetailCacheRepository<CusBusiness, CusCompactBusiness, Customer, Customer>,
        ICustomerRepository
    {
        #region Constructor
        public CustomerCacheRepository(ICompactCacheRepository<CusCompactBusiness, Customer> compactRep, IDetailRepository<CusBusiness> dbRepository, int CachingTimeSeconds)
            : base(compactRep, dbRepository, CachingTimeSeconds)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // The cast throws InvalidCastException if dbRepository does not implement
            // ICustomerRepository. The typed copy is kept here because the base class receives it
            // only as IDetailRepository.
            DbRepository = (ICustomerRepository)dbRepository;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Typed handle for the customer-specific database queries. Dispose sets it to null.
        /// </summary>
        private ICustomerRepository DbRepository;
        #endregion

        #region GetByCode
        public async Task<CusBusiness> GetByCodeAsync(string code)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    // SingleOrDefault throws if two cached customers share the same code. The
                    // catch below then logs the error and returns null, without trying the
                    // database.
                    var customer = Entities.GetAll().SingleOrDefault(x => x.Code == code);
                    if (customer != null)
                        return customer;
                    else
                    {
                        var res = await DbRepository.GetByCodeAsync(code);
                        if (res != null)
                            Entities.UpdateTime(res.Guid, res);
                        return res;
                    }
                }
                catch (Exception ex)
                { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
        }
        #endregion

        #region GetNextCode
        public async Task<string> GetNextCodeAsync(Guid groupGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    return "0";
                }
                catch (Exception ex)
                { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
        }
        #endregion

        #region GetByNameAsync
        public async Task<CusBusiness> GetByNameAsync(string firstName, string lastName, Guid guid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    // Matches on first and last name but excludes the record with the given Guid,
                    // so a caller can look for a different customer with the same name. For
                    // example, if guid is customer A's Guid, A is never returned; only another
                    // customer with that name is.
                    var res = Entities.GetAll().SingleOrDefault(x => x.Name == firstName && x.Family == lastName && x.Guid != guid);
                    if (res != null)
                        return res;
                    else
                    {
                        var res2 = await DbRepository.GetByNameAsync(firstName, lastName, guid);
                        if (res2 != null)
                            Entities.UpdateTime(res2.Guid, res2);
                        return res2;
                    }
                }
                catch (Exception ex)
                { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
        }
        #endregion

        #region GetByUserNameAsync
        public async Task<CusBusiness> GetByUserNameAsync(string userName, string pass)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    // User name and password must both match by ordinal string equality. Any miss,
                    // including a wrong password, goes on to the database query.
                    var res = Entities.GetAll().SingleOrDefault(x => x.User == userName && x.Password == pass);
                    if (res != null)
                        return res;
                    else
                    {
                        var res2 = await DbRepository.GetByUserNameAsync(userName, pass);
                        if (res2 != null)
                            Entities.UpdateTime(res2.Guid, res2);
                        return res2;
                    }
                }
                catch (Exception ex)
                { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
        }
        #endregion

        #region ChangeStatusAsync
        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // This call does not touch Entities, so a customer already held there keeps the status
            // it had when it was cached.
            return DbRepository.ChangeStatusAsync(guid, status, tryCount, tranName);
        }
        #endregion

        #region MapperTtoT
        /// <summary>
        /// Both mapper properties return the same CustomerMapper singleton, so it serves as the
        /// full-to-full and the full-to-compact mapper.
        /// </summary>
        public override IItemMapper<CusBusiness, CusBusiness> MapperTtoT { get { return CustomerMapper.Instance; } }

        public override IItemMapper<CusBusiness, CusCompactBusiness> MapperTtoTCompact
        {
            get
            {
                return CustomerMapper.Instance;
            }
        }
        #endregion

        #region DisposeMethod
        public override void Dispose()
        {
            try
            {
                // A second Dispose call returns here and does nothing. Any exception from the base
                // disposal is logged and swallowed.
                if (IsDisposed)
                    return;
                DbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        #endregion
    }
}
