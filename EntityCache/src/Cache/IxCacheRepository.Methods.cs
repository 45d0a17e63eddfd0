/*
 * Passes flushing and batch saving straight through to the wrapped repository held in
 * DbRepository; this wrapper adds no buffering, checks or timing of its own.
 */
using EntityCache.Business;
using EntityCache.Entities.Indexes;
using PacketParser.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache
{
    public partial class IxCacheRepository
    {
       
        public  Task FlushAsync()
        {
            return  DbRepository.FlushAsync();
             
        }

         

         

        /// <summary>
        /// Returns the wrapped repository's task as it is, so the result and any caught exception
        /// in it come from that repository.
        /// </summary>
        public Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SaveListAsync(List<IndexEntityBusiness> lst, short tryCount, string tranName, System.Threading.CancellationToken token)
        {
            return DbRepository.SaveListAsync(lst, tryCount, tranName, token);
        }
    }
}
