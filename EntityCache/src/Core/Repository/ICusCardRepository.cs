 /*
  * Adds card lists by customer Guid and a text search that takes a CancellationTokenSource and an
  * optional getStatusFalse flag, which defaults to false.
  */
 using EntityCache.Business.Customers;
 using EntityCache.Core;
 using System;
 using System.Collections.Generic;
 using System.Threading;
 using System.Threading.Tasks;

 namespace EntityCache.Core.Repository
 {
     public interface ICusCardRepository : IRepository<CusCardBusiness>
     {
         Task<List<CusCardBusiness>> GetAllByCusGuidAsync(Guid custGuid);
         Task<List<CusCardBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false);
     }
 }
