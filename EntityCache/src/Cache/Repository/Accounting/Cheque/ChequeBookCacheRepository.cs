/*
 * Puts a Guid-keyed timed cache of ChequeBookBusiness records in front of a database repository.
 * The cheque-book queries, serial lookup, range save and bulk removal declared here are not served
 * from that cache. Each one checks the disposed flag, then forwards its arguments unchanged to the
 * database repository and returns that task. Dispose flags the object, drops the repository and
 * disposes the base.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Core.Repository.Accounting.Cheque;
using EntityCache.Mapping.BusinessMappers.Accounting.Cheque;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository.Accounting.Cheque
{
    public class ChequeBookCacheRepository:CacheRepository<Business.Accounting.Cheque.ChequeBookBusiness>,IChequeBookRepository
    {
        /// <summary>
        /// Same instance as the one given to the base, typed so the cheque-book specific calls can
        /// reach it.
        /// </summary>
        private IChequeBookRepository dbRepository;
        public ChequeBookCacheRepository(IChequeBookRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Created after the base constructor, using the Mapper property and CachingTime.
            TimingCache = new TimingCache<Guid, Business.Accounting.Cheque.ChequeBookBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, Business.Accounting.Cheque.ChequeBookBusiness> TimingCache { get; set; }
        
        public override IItemMapper<Business.Accounting.Cheque.ChequeBookBusiness, Business.Accounting.Cheque.ChequeBookBusiness> Mapper
        {
            get { return ChequeBookMapper.Instance; }
        }

        /// <summary>
        /// bankGuid is passed through as given, including null when the caller omits it.
        /// </summary>
        public Task<List<Business.Accounting.Cheque.ChequeBookBusiness>> GetAllAsync(Guid? bankGuid = null)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAllAsync(bankGuid);
        }

        /// <summary>
        /// Lookup by serial number and bank happens in the database repository, not in TimingCache.
        /// </summary>
        public Task<Business.Accounting.Cheque.ChequeBookBusiness> GetAsync(string serialNumber, Guid bankGuid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAsync(serialNumber, bankGuid);
        }

        /// <summary>
        /// Removal goes directly to the database repository; nothing in this class evicts entries
        /// from TimingCache for it.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> RemoveAllAsync(Guid? bankGuid, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.RemoveAllAsync(bankGuid, tryCount, tranName);
        }

        /// <summary>
        /// Returns the serial string produced by the database repository for the given bank.
        /// </summary>
        public Task<string> NextSerialAsync(Guid BankGuid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.NextSerialAsync(BankGuid);
        }

        /// <summary>
        /// number1 and number2 reach the database repository unchanged, with no ordering or range
        /// check in this class.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SaveRangeAsync(long number1, long number2, Guid bankGuid, bool isSadershode, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.SaveRangeAsync(number1, number2, bankGuid, isSadershode, tryCount, tranName);
        }

        /// <summary>
        /// False until Dispose runs; every method above throws ObjectDisposedException once it is
        /// true.
        /// </summary>
        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                // Flagged first, so repeated Dispose calls return before touching the base again.
                IsDisposed = true;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception exp)
            {
                // Exceptions from disposal are logged and swallowed.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
    }
}
