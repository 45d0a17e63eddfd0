 /*
  * Adds lookup by code and yes/no checks on face and sign images by file name to the compact
  * customer repository.
  */
 using System.Threading.Tasks;
 using EntityCache.Business;
 using EntityCache.Core;

 namespace EntityCache.Core.Repository
 {
     public interface ICustomerCompactRepository : ICompactRepository<CusCompactBusiness, EntityCache.Entities.Customer>
     {
         Task<CusCompactBusiness> GetByCodeAsync(string code);
         Task<bool> HasFaceImageAsync(string fileName);
         Task<bool> HasSignImageAsync(string fileName);

     }
 }
