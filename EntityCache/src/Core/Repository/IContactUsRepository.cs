 /*
  * Adds filtering of ContactUsBusiness records by TypeContact to the sync repository contract.
  */
 using EntityCache.Business;
 using EntityCache.Core;
 using PacketParser.Entities;
 using System.Collections.Generic;
 using System.Threading.Tasks;

 namespace EntityCache.Core.Repository
 {
     public interface IContactUsRepository : ISyncRepository<ContactUsBusiness>
     {
         Task<List<ContactUsBusiness>> GetAllAsync(TypeContact type);
     }
 }
