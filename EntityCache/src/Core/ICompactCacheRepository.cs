 /*
  * Extends the compact repository with writes of T: adding one or many items, removing by one or
  * many Guids, and reading an entity inside a named transaction.
  */
 using PacketParser.BusinessLayer;
 using PacketParser.Entities;
 using System;
 using System.Collections.Generic;
 using System.Threading.Tasks;

 namespace EntityCache.Core
 {
     public interface ICompactCacheRepository<T, U>: ICompactRepository<T, U>
         where T : class, IHasGuid, new()
                 where U : class, IHasGuid, new()
     {
         Task<ReturnedSaveFuncInfo> AddToEntitiesAsync(T item, short tryCount, string tranName);
         Task<ReturnedSaveFuncInfo> AddRangeToEntitiesAsync(IEnumerable<T> items, short tryCount, string tranName);

         Task<ReturnedSaveFuncInfo> RemoveFromEntitiesAsync(Guid item, short tryCount, string tranName);
         Task<ReturnedSaveFuncInfo> RemoveRangeFromEntitiesAsync(IEnumerable<Guid> items, short tryCount, string tranName);
         Task<T> GetEntityAsync(Guid guid, string tranName);

         /// <summary>
         /// Has the same signature as the base KeepRangeAsync, so one public method in an
         /// implementing class serves both.
         /// </summary>
         Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount, string tranName);

     }
 }
