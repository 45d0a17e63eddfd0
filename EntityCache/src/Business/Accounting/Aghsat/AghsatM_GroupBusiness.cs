
/*
 * Wraps a cached record holding a Sum, a Count and a Modified time, keyed by Guid, and routes
 * reads, saves and removals to AghsatMGroupRepository on the shared StaticCache. Save and remove
 * share one transaction rule. With no transaction name given, the method opens its own transaction
 * and closes it in finally, rolling back if the collected result has an error and committing
 * otherwise. With a name given, the caller's transaction is used and left open.
 */
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers.Accounting.Aghsat;

using Newtonsoft.Json;

using Nito.AsyncEx;

using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting.Aghsat;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting.Aghsat
{
 public class AghsatM_GroupBusiness : Serializable<AghsatM_GroupBusiness>, IAghsatM_Group, IHasGuid
 {


  public Guid Guid { get; set; }

  public decimal Sum { get; set; }
  public int Count { get; set; }
  public DateTime Modified { get; set; }


  /// <summary>
  /// The null-conditional yields a null task instead of a result when the repository is not set;
  /// Get blocks on the async call through AsyncContext.Run.
  /// </summary>
  public static Task<AghsatM_GroupBusiness> GetAsync(Guid guid) => StaticCache.CacheRepository.AghsatMGroupRepository?.GetAsync(guid);
  public static AghsatM_GroupBusiness Get(Guid guid) => AsyncContext.Run(() => GetAsync(guid));

  public static Task<List<AghsatM_GroupBusiness>> GetAllAsync() => StaticCache.CacheRepository.AghsatMGroupRepository?.GetAllAsync();



  public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
  {
   // An empty name makes this call the owner of the transaction, named by a fresh Guid string.
   bool autoTran = string.IsNullOrEmpty(tranName);
   if (autoTran)
    tranName = Guid.NewGuid().ToString();

   ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

   try
   {


    if (autoTran)
     await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, nameof(SaveAsync));

    ret.AddReturnedValue(await StaticCache.CacheRepository.AghsatMGroupRepository.SaveAsync(this, tryCount, tranName));
   }
   catch (Exception exc)
   {
    // Logging the exception and adding it to ret turns HasError true, so finally rolls back
    // instead of committing.
    WebErrorLog.ErrorLogInstance.StartLog(exc);
    ret.AddReturnedValue(exc);
   }
   finally
   {
    if (autoTran)
     if (StaticCache?.DatabaseManager != null)
      if (ret.HasError)
       ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
      else
       ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
   }

   return ret;
  }







  public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
  {
   bool autoTran = string.IsNullOrEmpty(tranName);
   if (autoTran)
    tranName = Guid.NewGuid().ToString();

   ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

   try
   {


    if (autoTran)
     await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, nameof(RemoveAsync));
    ret.AddReturnedValue(await StaticCache.CacheRepository.AghsatMGroupRepository.RemoveAsync(Guid, tryCount, tranName));

   }
   catch (Exception exc)
   {
    WebErrorLog.ErrorLogInstance.StartLog(exc);
    ret.AddReturnedValue(exc);
   }
   finally
   {
    // The commit or rollback outcome is also added to ret.
    if (autoTran && StaticCache.DatabaseManager != null)
     if (ret.HasError)
      ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
     else
      ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
   }
   return ret;
  }



 }
}
