 /*
  * Stores a list of items under one master Guid, removes them by that Guid and reads them back by
  * it.
  */
 using PacketParser.BusinessLayer;
 using System;
 using System.Collections.Generic;
 using System.Threading.Tasks;

 namespace EntityCache.Core
 {
     public interface IPersistenceMasterRepository<T> : IDisposable
         where T : class, new()
     {
         Task<ReturnedSaveFuncInfo> SaveAsync(List<T> items, Guid MasterGuid, short tryCount, string tranName);
         Task<ReturnedSaveFuncInfo> RemoveAsync(Guid MasterGuid, short tryCount, string tranName);

         Task<List<T>> GetAllAsync(Guid MasterGuid);
     }
 }
