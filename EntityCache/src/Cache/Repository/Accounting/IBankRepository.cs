 /*
  * Extends the bank repository with lookup by a long code, an account total as a decimal, and a
  * status change run under a named transaction.
  */
 using System;
 using EntityCache.Business.Accounting;
 using EntityCache.Core;
 using System.Threading.Tasks;
 using PacketParser.BusinessLayer;

 namespace EntityCache.Cache.Repository.Accounting
 {
     public interface IBankRepository : IRepository<BankBusiness>
     {
         new Task<BankBusiness> GetAsync(long code);

         Task<decimal> TotalAccountAsync();
         Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName);
     }
 }
