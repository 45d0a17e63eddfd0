/*
 * Wraps a database-backed reception-check repository in the MasterCacheRepository base, passing
 * the base the same repository and a caching time. Each check-specific query and the status change
 * first throw ObjectDisposedException once IsDisposed is true, then hand their arguments unchanged
 * to the stored repository and return its task. Dispose clears the stored reference before
 * disposing the base.
 */
using EntityCache.Cache.Repository;
using EntityCache.Core;
using EntityCache.Core.Repository.Accounting.Details;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;

namespace EntityCache.Cache.Repository.Accounting.Details
{
    public class ReceptionCheckCacheRepository : MasterCacheRepository<ReceptionCheckBusiness>, IReceptionCheckRepository
    {
        /// <summary>
        /// Same instance the constructor hands to the base. It is kept here with its own interface
        /// type so the check-specific members can be forwarded. Dispose sets it to null.
        /// </summary>
        private IReceptionCheckRepository DbRepository;

        public ReceptionCheckCacheRepository(IReceptionCheckRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            // Runs after the base constructor, so it reads the disposal state the base has just
            // set up.
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            DbRepository = dbRepository;
        }
        /// <summary>
        /// The task is returned without awaiting, so any failure from the database layer reaches
        /// the caller only when it awaits the task.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guidCheck, ENUMCheck Status, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            return DbRepository.ChangeStatusAsync(guidCheck, Status, tryCount, tranName);
        }

        public Task<string> NextPoshtNomreAsync(int checkCount)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            return DbRepository.NextPoshtNomreAsync(checkCount);
        }

        public Task<bool> CheckA2reIsEnteghaliAsync(Guid guid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            return DbRepository.CheckA2reIsEnteghaliAsync(guid);
        }


        /// <summary>
        /// A null Status is passed through as it is, and the database repository decides what a
        /// missing filter means.
        /// </summary>
        public Task<List<ReceptionCheckBusiness>> GetAllAsync(string search, CancellationTokenSource token, ENUMCheck? Status = null)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            return DbRepository.GetAllAsync(search, token, Status);
        }
        public Task<ReceptionCheckBusiness> GetAsync(Guid guid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            return DbRepository.GetAsync(guid);
        }
        public Task<List<ReceptionCheckBusiness>> GetAllAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            return DbRepository.GetAllAsync();
        }
        public Task<List<ReceptionCheckBusiness>> GetAllAsync(string Number)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            return DbRepository.GetAllAsync(Number);
        }

        /// <summary>
        /// The early return makes a second call do nothing.
        /// </summary>
        public virtual void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;


                // The reference is dropped before base.Dispose runs. If the base then throws, the
                // field is already cleared.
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
