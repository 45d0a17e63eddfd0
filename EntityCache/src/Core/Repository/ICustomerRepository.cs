 /*
  * Adds customer lookups by first and last name together with a Guid, by code, and by user name
  * and pass, plus the next code for a group Guid and a status change under a named transaction.
  */
 using EntityCache.Business;
 using EntityCache.Core;
 using PacketParser.BusinessLayer;
 using PacketParser.Entities;
 using System;
 using System.Threading.Tasks;

 namespace EntityCache.Core.Repository
 {
     public interface ICustomerRepository : IDetailRepository<CusBusiness>
     {
         Task<CusBusiness> GetByNameAsync(string firstName, string lastName, Guid guid);
         Task<CusBusiness> GetByCodeAsync(string code);
         Task<CusBusiness> GetByUserNameAsync(string userName, string pass);
         Task<string> GetNextCodeAsync(Guid groupGuid);
         Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName);
     }
 }
