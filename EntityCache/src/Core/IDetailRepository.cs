 /*
  * Contract for Guid-keyed items of type T: single and range saves, removal by one Guid, keeping
  * and deleting over ranges of Guids, single lookup and the stored count. The delivery and
  * save-result updates also take a CancellationToken besides the usual retry count and transaction
  * name. GetAllNotSentAsync is the only list query, and it takes no filter argument.
  */
 using System;
 using System.Collections.Generic;
 using System.Threading;
 using System.Threading.Tasks;
 using PacketParser.BusinessLayer;
 using PacketParser.Entities;

 namespace EntityCache.Core
 {
     public interface IDetailRepository<T> : IDisposable
         where T : class, IHasGuid, new()
     {
         WebContextHolder Context { get; }
         int DbCount { get; }

         Task<ReturnedSaveFuncInfo> RemoveAsync(Guid item, short tryCount, string tranName);
         Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount, string tranName);
         Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<Guid> items, short tryCount, string tranName);

         Task<T> GetAsync(Guid guid);

         Task<ReturnedSaveFuncInfo> SaveAsync(T item, short tryCount, string tranName);
         Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<T> items, short tryCount, string tranName);
         Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount, string tranName);
         Task<ReturnedSaveFuncInfo> SetSaveResultAsync(PacketParser.EventArgs.SaveResponse item, CancellationToken token, short tryCount, string tranName);
         //! Custom GetAll
         Task<List<T>> GetAllNotSentAsync();
     }
 }
