/*
 * Declares a synchronous and an asynchronous form of each LocalSetting operation: add, remove,
 * remove all, read all, read by string key and save, singly or in ranges, plus a DbCount property.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Entities;

namespace EntityCache.Core.Repository
{
    public interface ITRepository : IDisposable
    {
        int DbCount { get; }

        /// <summary>
        /// The writes return void or a bare Task, so unlike most of these repository interfaces
        /// they give back no ReturnedSaveFuncInfo; each one still takes tryCount and tranName.
        /// </summary>
        void Add(LocalSetting item, short tryCount, string tranName);
        Task AddAsync(LocalSetting item, short tryCount, string tranName);
        void AddRange(IEnumerable<LocalSetting> items, short tryCount, string tranName);
        Task AddRangeAsync(IEnumerable<LocalSetting> items, short tryCount, string tranName);
        void Remove(LocalSetting item, short tryCount, string tranName);
        Task RemoveAsync(LocalSetting item, short tryCount, string tranName);
        void RemoveRange(IEnumerable<LocalSetting> items, short tryCount, string tranName);
        Task RemoveRangeAsync(IEnumerable<LocalSetting> items, short tryCount, string tranName);
        void RemoveAll(short tryCount, string tranName);
        Task RemoveAllAsync(short tryCount, string tranName);
        List<LocalSetting> GetAll();
        Task<List<LocalSetting>> GetAllAsync();
        /// <summary>
        /// Entries are fetched by a string key rather than a Guid.
        /// </summary>
        LocalSetting Get(string key);
        Task<LocalSetting> GetAsync(string key);
        void Save(LocalSetting item, short tryCount, string tranName);
        Task SaveAsync(LocalSetting item, short tryCount, string tranName);
        void SaveRange(IEnumerable<LocalSetting> items, short tryCount, string tranName);
        Task SaveRangeAsync(IEnumerable<LocalSetting> items, short tryCount, string tranName);

    }
}
