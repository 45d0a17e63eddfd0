/*
 * Passes master-detail persistence calls, keyed by a master Guid, straight to an
 * IPersistenceMasterRepository without any caching, and the CachingTime argument is not stored.
 * The save and remove methods check IsDisposed first, and Dispose disposes and releases the
 * wrapped repository.
 */
using EntityCache.Core;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache
{
    public class MasterCacheRepository<T> : IDisposable, IPersistenceMasterRepository<T>
        where T : class, new()
    {
        private IPersistenceMasterRepository<T> Dbrepository;
        public bool IsDisposed { get; private set; }

        public MasterCacheRepository(IPersistenceMasterRepository<T> dbRepository, int CachingTime)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // Unlike in the other cache repositories, a null repository is not caught, so the
            // constructor throws to the caller.
            Dbrepository = dbRepository ?? throw new ArgumentNullException(nameof(dbRepository));
        }


        public Task<ReturnedSaveFuncInfo> SaveAsync(List<T> items, Guid MasterGuid, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return Dbrepository.SaveAsync(items, MasterGuid, tryCount, tranName);

        }



        public Task<ReturnedSaveFuncInfo> RemoveAsync(Guid MasterGuid, short trycount, string tranName)
        {

            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return Dbrepository.RemoveAsync(MasterGuid, trycount, tranName);


        }



        public virtual void Dispose()
        {
            try
            {
                if (IsDisposed) return;

                // Setting the flag before disposing makes a second Dispose return at once.
                IsDisposed = true;
                Dbrepository?.Dispose();
                Dbrepository = null;
            }
            catch (Exception e)
            {

                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        public Task<List<T>> GetAllAsync(Guid MasterGuid)
        {
            // Passes straight through without checking IsDisposed.
            return Dbrepository.GetAllAsync(MasterGuid);
        }
    }
}
