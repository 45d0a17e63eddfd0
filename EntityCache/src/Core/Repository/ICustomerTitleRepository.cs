 /*
  * Adds lookup of a CusTitleBusiness by name; Task is written out in full because no tasks
  * namespace is imported.
  */
 using EntityCache.Core;
 using EntityCache.Business;

 namespace EntityCache.Core.Repository
 {
     public interface ICustomerTitleRepository : IRepository<CusTitleBusiness>
     {
         System.Threading.Tasks.Task<CusTitleBusiness> GetAsync(string name);
     }
 }
