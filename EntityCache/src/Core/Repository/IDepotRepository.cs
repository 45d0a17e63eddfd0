 /*
  * Adds depot lookup by name and a status change under a named transaction.
  */
 using EntityCache.Business;
 using PacketParser.BusinessLayer;
 using System;
 using System.Threading.Tasks;

 namespace EntityCache.Core.Repository
 {
     public interface IDepotRepository : IRepository<DepotBusiness>
     {
         Task<DepotBusiness> GetByNameAsync(string name);
         Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName);
     }
 }
