 /*
  * Adds Guid-keyed operations to INoGuidRepository, which works because T must implement IHasGuid:
  * single removal and lookup, and keeping or deleting ranges of Guids.
  */
 using System;
 using System.Collections.Generic;
 using System.Threading.Tasks;
 using PacketParser.BusinessLayer;
 using PacketParser.Entities;

 namespace EntityCache.Core
 {
     public interface IRepository<T> : INoGuidRepository<T>
        where T : class, IHasGuid, new()
     {
        Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount, string tranName);
         Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<Guid> items, short tryCount, string tranName);

         Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount, string tranName);

         Task<T> GetAsync(Guid guid);
     }
 }
