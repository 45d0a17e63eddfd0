 /*
  * Pairs entity type T with report type K: saves, removals and single lookups work on T, while
  * GetReportAsync and the delivery-status queries return K, which has no constraint. The
  * delivery-status list comes in a blocking form and an async form. Add2CacheAsync,
  * ClearCachedItemAsync and ClearCachedAsync return a plain Task, unlike the save and remove
  * calls, so their outcome is not reported as a ReturnedSaveFuncInfo.
  */
 using PacketParser.BusinessLayer;
 using PacketParser.Entities;
 using PacketParser.Entities.Interfaces;
 using System;
 using System.Collections.Generic;
 using System.Threading.Tasks;

 namespace EntityCache.Core
 {
     public interface IEntityRepository<T,K>: IDisposable where T : class, IEntityCache, new()
     {
         int DbCount { get; }
         Task<ReturnedSaveFuncInfo> RemoveAsync(Guid item, short tryCount, string tranName);
         Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount, string tranName);

         Task<T> GetAsync(Guid guid);
         Task<K> GetReportAsync(Guid guid);

         Task<ReturnedSaveFuncInfo> SaveAsync(T item, short tryCount, string tranName);
         Task<ReturnedSaveFuncInfo> SetSaveResultAsync(PacketParser.EventArgs.SaveResponse item, System.Threading.CancellationToken token, short tryCount, string tranName);
         Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery item, System.Threading.CancellationToken token, short tryCount, string tranName);
         //! GetAll Custom
         Task<List<T>> GetAllNotSentAsync();
         List<K> GetAllByDeliveryStatus(bool isDelivered);
         Task<List<K>> GetAllByDeliveryStatusAsync(bool isDelivered);
         Task Add2CacheAsync(T item);
         Task ClearCachedItemAsync(Guid guid);
         Task ClearCachedAsync();

         WebContextHolder Context { get; }
     }
 }
