/*
 * Wraps another IIxRepository and forwards each call to it. The wrapped instance is required at
 * construction and kept in DbRepository, which the partial file with FlushAsync and SaveListAsync
 * uses too. Dispose disposes the wrapped repository and clears the reference, logging any
 * exception rather than throwing it.
 */
using EntityCache.Core.Repository.Indexes;
using SharedPerformanceEntites.Entities.Interfaces;
using PacketParser.Entities;
using System;
using Nito.AsyncEx;

namespace EntityCache.Cache
{
    public partial class IxCacheRepository : INpDisposable, IIxRepository
    {
        

        #region INIT


        #region ctor
        public IxCacheRepository(IIxRepository dbRepository, int CachingTimeSeconds)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }

            // A null repository is rejected here, so every forwarding method can call DbRepository
            // directly without a null check until Dispose clears it.
            DbRepository = dbRepository ?? throw new ArgumentNullException(nameof(dbRepository));

            using (PerfMonitor monitor = new PerfMonitor(nameof(IxCacheRepository)))
            {
                
                
            }

            
        }


        #endregion

        #endregion

        #region IDbRepository Members


        public int BufferCount()
        {
            return DbRepository.BufferCount();
        }

        #endregion


        #region Idisposable members

        public virtual void Dispose()
        {

            try
            {
                // The null-conditional call makes a second Dispose a no-op, because the first call
                // already set DbRepository to null.
                DbRepository?.Dispose();
                DbRepository = null;
                
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }




        }


        #endregion



        public virtual bool IsDisposed { get; protected set; }

        /// <summary>
        /// Only the constructor and Dispose assign this, because the setter is private.
        /// </summary>
        internal IIxRepository DbRepository { get; private set; }
    }
}
