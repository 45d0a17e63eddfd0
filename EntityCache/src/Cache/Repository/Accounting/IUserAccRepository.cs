 /*
  * Adds user-account lookups by user name, with or without a password, and by code, where the code
  * lookup returns a result that carries the found value. Also adds checks of a code or user name
  * against a Guid, next-code generation and a status change under a named transaction.
  */
 using EntityCache.Business.Accounting;
 using EntityCache.Core;
 using System;
 using System.Dynamic;
 using System.Threading.Tasks;
 using PacketParser.BusinessLayer;
 using EntityCache.Core.Repository;

 namespace EntityCache.Cache.Repository.Accounting
 {
     public interface IUserAccRepository : ISyncRepository<UserAccBusiness>
     {
         Task<UserAccBusiness> GetAsync(string userName, string password);
         new Task<ReturnedSaveFuncInfoWithValue<UserAccBusiness>> GetAsyncByCode(string userName);
         Task<bool> CheckCodeAsync(string code, Guid guid);
         Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName);
         new Task<int> NextCodeAsync();
         new Task<bool> CheckUserNameAsync(string uName, Guid _guid);
         Task<UserAccBusiness> GetAsync(string uName);
     }
 }
