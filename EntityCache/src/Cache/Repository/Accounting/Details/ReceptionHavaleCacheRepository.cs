/*
 * Adapts an IReceptionHavaleRepository to the MasterCacheRepository base with a caching time,
 * keeping its own typed reference for the one extra member. That member first checks for disposal
 * and then forwards to the database repository. Dispose drops the reference, disposes the base,
 * and logs any exception instead of rethrowing it.
 */
using EntityCache.Cache.Repository;
using EntityCache.Core;
using EntityCache.Core.Repository.Accounting.Details;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.BusinessLayer;
using System;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Accounting.Details
{
    public class ReceptionHavaleCacheRepository : MasterCacheRepository<ReceptionHavaleBusiness>, IReceptionHavaleRepository
    {
        private IReceptionHavaleRepository DbRepository;

        public ReceptionHavaleCacheRepository(IReceptionHavaleRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            DbRepository = dbRepository;
        }
        /// <summary>
        /// Forwards number and guid unchanged and returns the database task directly, so the caller
        /// sees any failure only when it awaits.
        /// </summary>
        public Task<bool> IsPeygiriNumberTekrariAsync(string number, Guid guid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            return DbRepository.IsPeygiriNumberTekrariAsync(number, guid);
        }
        /// <summary>
        /// Repeated calls return early. The field is cleared before base.Dispose, and errors are
        /// logged rather than thrown.
        /// </summary>
        public virtual void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;


                DbRepository = null;
                base.Dispose();

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "DbRepository?.Username", "Dispose");
            }
        }
    }
}
