/*
 * Serves a compact customer list from a CompactCacheRepository, with the full customer mapper
 * passed to the base. Lookups by code and by face or sign image file name scan that list in
 * memory. The class keeps its own disposed flag next to the base one, and each query checks the
 * combined flag before doing any work.
 */
using EntityCache.Business;
using EntityCache.Core.Repository;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Entity = EntityCache.Entities.Customer;

namespace EntityCache.Cache.Repository
{
    public class CustomerCompactCacheRepository: CompactCacheRepository<CusCompactBusiness, Entity>, ICustomerCompactRepository
    {
        private ICustomerCompactRepository dbRepository;
        public CustomerCompactCacheRepository(ICustomerCompactRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime, Mapping.BusinessMappers.Customer.CustomerMapper.Instance)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            this.dbRepository = dbRepository;
        }
        private bool _isDisposed;
        /// <summary>
        /// Because it is declared with new, this combined flag is seen only through this class's
        /// type; code holding the base type reads base.IsDisposed alone.
        /// </summary>
        public new bool IsDisposed => _isDisposed || base.IsDisposed;

        public async Task<CusCompactBusiness> GetByCodeAsync(string code)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            // Code matching is exact, case-sensitive string equality. When several customers
            // match, the first in list order is returned, and when none match the result is null.
            var list = (await GetAllAsync()).Where(x => x.Code == code);

            return list?.FirstOrDefault();

        }

        public Task<ReturnedSaveFuncInfo> RemoveFromEntitiesAsync(IEnumerable<Guid> guids, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            return base.RemoveFromEntitiesAsync(guids, tryCount, tranName);
        }
        
        public async Task<bool> HasFaceImageAsync(string fileName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            var list = await GetAllAsync();
            // Returns true when any listed customer has PicFace equal to fileName; a null fileName
            // matches customers that have no face image.
            return list.Count(x => x.PicFace == fileName) > 0;
        }

        public async Task<bool> HasSignImageAsync(string fileName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            var list = await GetAllAsync();
            return list.Count(x => x.PicSign == fileName) > 0;
        }

        public virtual void Dispose()
        {
            int i = 0;
            try
            {
                if (_isDisposed)
                {
                    return;
                }

                // The own flag is set before any other step, so a repeated call returns at once,
                // even if a later step below throws.
                _isDisposed = true;
                i = 1;

                if (base.IsDisposed)
                {
                    return;
                }
                i = 2;

                dbRepository = null;

                i = 3;

                base.Dispose();
            }
            catch (Exception exp)
            {
                // The counter i goes into the log as Line:0 to Line:3, which shows how far
                // disposal got before the exception.
                WebErrorLog.ErrorLogInstance.StartLog(exp, $"Line:{i}");
            }
        }
    }
}
