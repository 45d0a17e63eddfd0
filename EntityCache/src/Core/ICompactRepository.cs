 /*
  * Read side of the compact repositories: context, stored count, all items, and one item by Guid
  * within a named transaction, plus keeping or removing a range of Guids. The interface is
  * disposable, so holders should dispose it after use.
  */
 using System;
 using System.Collections.Generic;
 using System.Threading.Tasks;
 using PacketParser.BusinessLayer;
 using PacketParser.Entities;

 namespace EntityCache.Core
 {
     public interface ICompactRepository<T, U> : IDisposable where T : class, IHasGuid, new()
                 where U : class, IHasGuid, new()
     {

         /// <summary>
         /// در مواردیکه بازگشت خطا مورد نظر باشد
         /// </summary>
         WebContextHolder Context { get; }
         int DbCount { get; }

         Task<List<T>> GetAllAsync();

         Task<T> GetAsync(Guid guid,string tranName);

         Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount, string tranName);
         Task<ReturnedSaveFuncInfo> RemoveRangeFromEntitiesAsync(IEnumerable<Guid> items, short tryCount, string tranName);
     }
 }
