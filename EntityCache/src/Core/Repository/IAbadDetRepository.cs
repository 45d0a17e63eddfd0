 /*
  * Adds lookup of one AbadDetBusiness by ShapeInfo to the master-keyed persistence contract.
  */
 using EntityCache.Business.OrderDepot;
 using EntityCache.Core;
 using PacketParser.Entities;
 using System.Threading.Tasks;

 namespace EntityCache.Core.Repository
 {
     public interface IAbadDetRepository : IPersistenceMasterRepository<AbadDetBusiness>
     {
         Task<AbadDetBusiness> GetAsync(ShapeInfo type);
     }
 }
