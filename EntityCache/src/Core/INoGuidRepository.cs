 /*
  * Base contract for types that need no Guid: save one or many items, remove all, read all, plus
  * the stored count and the context. IRepository adds the Guid-keyed operations on top of it.
  */
 using System;
 using System.Collections.Generic;
 using System.Threading.Tasks;
 using PacketParser.BusinessLayer;
 using PacketParser.Entities;

 namespace EntityCache.Core
 {
     public interface INoGuidRepository<T> : IDisposable
         where T : class, new()
     {
         /// <summary>
         /// در مواردیکه بازگشت خطا مورد نظر باشد
         /// </summary>
         WebContextHolder Context { get; }
         int DbCount { get; }

         Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount, string tranName);
         Task<ReturnedSaveFuncInfo> SaveAsync(T item, short tryCount, string tranName);
         Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<T> items, short tryCount, string tranName);

         Task<List<T>> GetAllAsync();
     }
 }
