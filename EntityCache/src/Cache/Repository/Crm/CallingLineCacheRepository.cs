/*
 * Wraps a database calling-line repository in a timing cache of CallingLineBusiness keyed by Guid,
 * which it builds with the mapper this class supplies. The base class gets the same database
 * repository and caching time. The two lookups and the status change declared here pass straight
 * to the database repository and never read or fill the timing cache.
 */
using PacketParser.BusinessLayer;
using PacketParser.Mapping;
using EntityCache.Core.Repository.Accounting.Crm;
using System;
using System.Threading.Tasks;
using EntityCache.Mapping.BusinessMappers.Crm.Calling;
using EntityCache.Business.Crm;
using PacketParser.Caching;
using PacketParser.Entities;

namespace EntityCache.Cache.Repository.Crm
{
    public class CallingLineCacheRepository :
        CacheRepository<CallingLineBusiness>, ICallingLineRepository
    {
        private ICallingLineRepository dbRepository;

        public CallingLineCacheRepository(ICallingLineRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            this.dbRepository = dbRepository;
            // Mapper is an overridden property that returns a shared instance, so it can be used
            // here before the constructor finishes.
            TimingCache = new TimingCache<Guid, CallingLineBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, CallingLineBusiness> TimingCache { get; set; }

        /// <summary>
        /// Results come from the database repository on every call, because this method neither
        /// reads nor fills TimingCache.
        /// </summary>
        public Task<CallingLineBusiness> GetAsync(string ComputerName,
            short DeviceNumber,
            short LineNumber)
        {
            return dbRepository.GetAsync(ComputerName, DeviceNumber, LineNumber);
        }

        /// <summary>
        /// The status change does not touch TimingCache here.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            return dbRepository.ChangeStatusAsync(guid, status, tryCount, tranName);
        }

        public Task<CallingLineBusiness> GetAsync(string number)
        {
            return dbRepository.GetAsync(number);
        }

        public override IItemMapper<CallingLineBusiness, CallingLineBusiness> Mapper
        {
            get
            {
                return CallingLineMapper.Instance;
            }
        }

        public override void Dispose()
        {
            try
            {
                // A second Dispose call returns at once and leaves the already cleared state
                // alone.
                if (IsDisposed)
                    return;
                this.dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                // Exceptions during disposal are logged and swallowed, so Dispose never throws to
                // its caller.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }

}
