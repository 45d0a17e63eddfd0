/*
 * Pairs word strings with int ids for FullTextWordBusiness: a lookup, a single save and a range
 * save, a flush step and the current maximum id, with INoGuidRepository as the only repository
 * base.
 */
using EntityCache.Business.Indexes;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
    public interface IFullTextWordRepository : INoGuidRepository<FullTextWordBusiness>,                                      
                                        IDisposable
    {
        Task<int> GetIdAsync(string word);
        /// <summary>
        /// Takes no arguments and returns a bare Task, so it reports no ReturnedSaveFuncInfo.
        /// </summary>
        Task FlushAsync();
        Task<ReturnedSaveFuncInfo> SaveAsync(string word, int id);
        Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<FullTextWordBusiness> lst, short tryCount, string tranName);
        Task<int> GetMaxIdAsync();

    }
}
