 /*
  * Adds lookups by Guid and by Guid plus number, and a text search with an optional nullable
  * Status. Its namespace is Core.Repository, not EntityCache.Core.Repository, so callers must
  * import that namespace separately.
  */
 using EntityCache.Business;
 using EntityCache.Core;
 using System;
 using System.Collections.Generic;
 using System.Threading;
 using System.Threading.Tasks;

 namespace Core.Repository
 {
     public interface IPardakhtCheckShRepository : IPersistenceMasterRepository<PardakhtCheckShBusiness>
     {
         Task<List<PardakhtCheckShBusiness>> GetAllAsync(Guid guid, string number);
        Task<PardakhtCheckShBusiness> GetAsync(Guid guid);
         Task<List<PardakhtCheckShBusiness>> GetAllAsync(string search, CancellationTokenSource token, short? Status = null);
     }
 }
