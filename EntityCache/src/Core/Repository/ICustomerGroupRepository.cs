 /*
  * Adds lookup of a group by name and a count for a selected group Guid.
  */
 using EntityCache.Business;
 using EntityCache.Core;
 using System;
 using System.Threading.Tasks;

 namespace EntityCache.Core.Repository
 {
     public interface ICustomerGroupRepository : IRepository<CusGroupBusiness>
     {
         Task<CusGroupBusiness> GetAsync(string name);

         Task<int> CountInGroupActiveAsync(Guid selectedGroupGuid);
     }
 }
