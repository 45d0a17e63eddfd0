 /*
  * Settings repository keyed by name, in which every read and write comes in a blocking form and a
  * Task form. Writes return no ReturnedSaveFuncInfo, unlike the other repositories, so their
  * outcome is not reported through a return value.
  */
 using PacketParser.Entities;
 using System.Collections.Generic;
 using System.Threading.Tasks;

 namespace EntityCache.Core.Repository
 {
     /// <summary>
     /// T needs IApplicationSetting and a parameterless constructor but not the class constraint,
     /// so a struct would also qualify; GetAll returns an IEnumerable, while GetAllAsync returns a
     /// List.
     /// </summary>
     public interface IApplicationSettingRepository<T>
          where T : IApplicationSetting, new()
     {
         T Get(string name);
         Task<T> GetAsync(string name);
         IEnumerable<T> GetAll();
         Task<List<T>> GetAllAsync();
         void Remove(T item, short tryCount, string tranName);
         Task RemoveAsync(T item, short tryCount, string tranName);
         void RemoveRange(IEnumerable<T> items, short tryCount, string tranName);
         Task RemoveRangeAsync(IEnumerable<T> items, short tryCount, string tranName);
         void Add(T item, short tryCount, string tranName);
         Task AddAsync(T item, short tryCount, string tranName);
         void AddRange(IEnumerable<T> items, short tryCount, string tranName);
         Task AddRangeAsync(IEnumerable<T> items, short tryCount, string tranName);
         void Save(T item, short tryCount, string tranName);
         Task SaveAsync(T item, short tryCount, string tranName);
         void SaveRange(IEnumerable<T> items, short tryCount, string tranName);
         Task SaveRangeAsync(IEnumerable<T> items, short tryCount, string tranName);
     }
 }
