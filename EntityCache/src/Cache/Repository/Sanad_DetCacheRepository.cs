/*
 * Builds on MasterCacheRepository for Sanad_DetBusiness and keeps the ISanad_DetRepository it also
 * gives the base class. Deleting by document number, filtered list queries and bulk saves are
 * expression-bodied calls to that repository, with no disposal checks. Dispose drops the reference
 * and then calls the base Dispose.
 */
using EntityCache.Business;
using EntityCache.Core.Repository;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;

namespace EntityCache.Cache.Repository
{
    public class Sanad_DetCacheRepository : MasterCacheRepository<Sanad_DetBusiness>, ISanad_DetRepository
    {
        ISanad_DetRepository dbRepository;

        public Sanad_DetCacheRepository(ISanad_DetRepository dbRepository, Int32 CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            this.dbRepository = dbRepository;
        }

        /// <summary>
        /// This method is declared with new, not override. A call through a MasterCacheRepository
        /// reference runs the base Dispose and leaves dbRepository set. It also has no try/catch,
        /// so exceptions from base.Dispose reach the caller.
        /// </summary>
        public new void Dispose()
        {
            dbRepository = null;
            base.Dispose();
        }

        /// <summary>
        /// This delete and the two calls after it go straight to the database repository, and
        /// nothing in this class updates a cache afterwards.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> DeleteBySanadNoAsync(int sanadNo, Guid item, short tryCount, string tranName) => dbRepository.DeleteBySanadNoAsync(sanadNo, item, tryCount, tranName);
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Sanad_DetBusiness>> GetAllAsync(Guid masterGuid, PacketParser.Entities.Document type, Guid moeinGuid, Guid tafsilGuid) => dbRepository.GetAllAsync(masterGuid, type, moeinGuid, tafsilGuid);
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SaveListToSanadDetAsync(int sanadNo, PacketParser.Entities.Document type, System.Collections.Generic.List<Sanad_DetBusiness> items, Guid masterGuid, Guid userGuid, short tryCount, string tranName) => dbRepository.SaveListToSanadDetAsync(sanadNo, type, items, masterGuid, userGuid, tryCount, tranName);
    }
}
