 /*
  * Wraps one record type whose reads, writes and numbering go through
  * StaticCache.CacheRepository.IVamRepository, and pairs each async read with a blocking twin
  * built on AsyncContext.Run. SaveAsync and RemoveAsync open, commit or roll back their own
  * transaction only when the caller passes no transaction name, so several saves can share one
  * transaction that the caller owns. ChangeStatus removes the linked AghsatMBusiness rows and the
  * Pardakht record before it stores the new status, and every step uses one named transaction. The
  * search overload of GetAllAsync loads every record, then narrows and sorts the list in memory
  * while checking a cancellation token.
  */
 using System;
 using System.Collections.Generic;
 using System.Linq;
 using System.Threading.Tasks;
 using PacketParser.Entities;
 using PacketParser.Entities.Interfaces.Accounting.Aghsat;
 using Nito.AsyncEx;
 using PacketParser;
 using PacketParser.BusinessLayer;
 using System.Threading;
using static EntityCache.ClsCache;

 namespace EntityCache.Business.Accounting.Aghsat
 {
     [Serializable]
     public class VamBusiness : Serializable<VamBusiness>, IVam
     {
         public Guid Guid { get; set; }
         public DateTime Modified { get; set; }
         public int Id2 { get; set; }
         public string DateSh { get; set; }
         public float Zarib { get; set; }
         public string Description { get; set; }
         public DateTime DateM { get; set; }
         public Guid PardakhtGuid { get; set; }
         public Guid MoeinGuid { get; set; }
         public Guid HGuid_Vam { get; set; }
         public Guid HGuid_Seporde { get; set; }
         public bool ST { get; set; }
         /// <summary>
         /// Calls TafsilBusiness.Get with HGuid_Seporde on every read and stores nothing, so the
         /// search filter makes one such call per record for each search word.
         /// </summary>
         public string FullName => TafsilBusiness.Get(HGuid_Seporde).Name;
         public Guid AghsatGuid { get; set; }
         public decimal Sum { get; set; }
         public Guid ZamenGuid1 { get; set; }
         public Guid ZamenGuid2 { get; set; }
         public Guid ZamenGuid3 { get; set; }
         public Guid ZamenGuid4 { get; set; }

         public static Task<VamBusiness> GetAsync(Guid guid)
         {
             return StaticCache.CacheRepository.IVamRepository.GetAsync(guid);
         }

         /// <summary>
         /// Blocks the calling thread until GetAsync finishes by running it on a single-threaded
         /// Nito.AsyncEx context; GetAll and NextId2 follow the same pattern.
         /// </summary>
         public static VamBusiness Get(Guid guid)
         {
             return AsyncContext.Run(() => GetAsync(guid));
         }

         public static Task<List<VamBusiness>> GetAllAsync()
         {
             return StaticCache.CacheRepository.IVamRepository.GetAllAsync();
         }

         public static List<VamBusiness> GetAll()
         {
             return AsyncContext.Run(GetAllAsync);
         }

         public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
         {
             // An empty or null tranName means this call owns the transaction: it begins one under
             // a fresh Guid name and ends it in finally. A non-empty name joins the caller's
             // transaction, and the caller must then commit or roll it back.
             bool autoTran = string.IsNullOrEmpty(tranName);
             if (autoTran)
                 tranName = Guid.NewGuid().ToString();
             ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
             try
             {
                 if (autoTran)
                     await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "SaveAsync");
                 ret.AddReturnedValue(await StaticCache.CacheRepository.IVamRepository.SaveAsync(this, tryCount, tranName));
             }
             catch (Exception ex)
             {
                 // Exceptions are logged and folded into ret, so the caller sees the failure
                 // through HasError rather than as a throw, and the finally block rolls back.
                 PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                 ret.AddReturnedValue(ex);
             }
             finally
             {
                 if (autoTran)
                 {
                     // Only ret.HasError chooses between commit and rollback, so an error result
                     // returned by the repository without any exception also rolls back; the
                     // outcome of the commit or rollback is then added to ret.
                     if (StaticCache?.DatabaseManager != null)
                     {
                         if (ret.HasError)
                             ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                         else
                             ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                     }
                 }
             }
             return ret;
         }

         /// <summary>
         /// Uses the same transaction handling as SaveAsync, but deletes the record that has this
         /// instance's Guid.
         /// </summary>
         public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
         {
             bool autoTran = string.IsNullOrEmpty(tranName);
             if (autoTran)
                 tranName = Guid.NewGuid().ToString();
             ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
             try
             {
                 if (autoTran)
                     await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "RemoveAsync");
                 ret.AddReturnedValue(await StaticCache.CacheRepository.IVamRepository.RemoveAsync(Guid, tryCount, tranName));
             }
             catch (Exception ex)
             {
                 PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                 ret.AddReturnedValue(ex);
             }
             finally
             {
                 if (autoTran)
                 {
                     if (StaticCache?.DatabaseManager != null)
                     {
                         if (ret.HasError)
                             ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                         else
                             ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                     }
                 }
             }
             return ret;
         }

         public static Task<int> NextId2Async()
         {
             return StaticCache.CacheRepository.IVamRepository.NextId2Async();
         }
         public static int NextId2()
         {
             return AsyncContext.Run(NextId2Async);
         }

         /// <summary>
         /// The default range ends at the moment the instance is created and starts five years
         /// earlier at the same time of day.
         /// </summary>
         public DateTime Date1 { get; set; } = DateTime.Now.AddYears(-5);
         public DateTime Date2 { get; set; } = DateTime.Now;

         /// <summary>
         /// Removes every AghsatMBusiness under the record's AghsatGuid, then the Pardakht record
         /// at PardakhtGuid, then stores the new status; the removals run for either value of
         /// status. The first failing step ends the method, and when this call owns the
         /// transaction, the finally block rolls back the one named transaction that every step
         /// used.
         /// </summary>
         public static async Task<ReturnedSaveFuncInfo> ChangeStatus(Guid guid, bool status, short tryCount = 10, string tranName = "")
         {
             ReturnedSaveFuncInfo result = new ReturnedSaveFuncInfo();
             bool autoCommit = string.IsNullOrEmpty(tranName);
             if (autoCommit)
                 tranName = Guid.NewGuid().ToString();
             try
             {
                 if (autoCommit)
                     await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, "ChangeStatus");

                 // If GetAsync yields null, the next line throws; the catch logs the exception and
                 // the failure leads to a rollback.
                 VamBusiness _vam = await GetAsync(guid);
                 List<AghsatMBusiness> ags = await AghsatMBusiness.GetAllAsync(_vam.AghsatGuid);
                 foreach (var x in ags)
                 {
                     result.AddReturnedValue(await x.RemoveAsync(tryCount, tranName));
                     // Returning here still runs finally, which rolls back when this call owns the
                     // transaction.
                     if (result.HasError)
                         return result;
                 }
                 result.AddReturnedValue(await StaticCache.CacheRepository.IPardakht.RemoveAsync(_vam.PardakhtGuid, tryCount, tranName));
                 if (result.HasError)
                     return result;
                 result.AddReturnedValue(await StaticCache.CacheRepository.IVamRepository.ChangeStatusAsync(guid, status, tryCount, tranName));
             }
             catch (Exception ex)
             {
                 PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                 result.AddReturnedValue(ex);
             }
             finally
             {
                 // With a caller's transaction, nothing is committed or rolled back here, and the
                 // caller decides from result.HasError.
                 if (autoCommit)
                 {
                     if (result.HasError)
                         await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName);
                     else
                         result.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                 }
             }
             return result;
         }

         /// <summary>
         /// Returns null when cancelled, an empty list after any other exception, and otherwise the
         /// matching records ordered by DateSh, so callers must handle null and empty as different
         /// outcomes.
         /// </summary>
         public static async Task<List<VamBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, bool getStatusFalse = false)
         {
             using (PerfMonitor monitor = new PerfMonitor(nameof(GetAllAsync)))
             {
                 try
                 {
                     if (string.IsNullOrEmpty(search))
                         search = "";
                     token.Token.ThrowIfCancellationRequested();
                     List<VamBusiness> items = null;
                     items = await GetAllAsync();
                     // Unless getStatusFalse is true, only records whose ST is set are kept.
                     if (!getStatusFalse)
                         items = items?.Where(x => x.ST).ToList();
                     // Splits the search text on spaces, slashes, brackets and other punctuation;
                     // if no words come back, no text filter is applied.
                     var tmpWords = PacketParser.Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                     if (tmpWords?.Count > 0)
                     {
                         foreach (var item in tmpWords)
                         {
                             token.Token.ThrowIfCancellationRequested();
                             if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                             {
                                 token.Token.ThrowIfCancellationRequested();
                                 // Each word narrows the list further, so every word must match. A
                                 // record matches a word when the word appears in the Id2 digits,
                                 // DateSh, FullName, Description or the current-culture text of
                                 // Sum. For example, searching "12 abc" keeps only records that
                                 // contain both "12" and "abc". string.Contains compares
                                 // case-sensitively, and a null DateSh or Description counts as no
                                 // match.
                                 items = items.Where(x => x.Id2.ToString().Contains(item) || (x.DateSh?.Contains(item) ?? false) || x.FullName.Contains(item) || (x.Description?.Contains(item) ?? false) || x.Sum.ToString().Contains(item)).ToList();
                                 token.Token.ThrowIfCancellationRequested();
                             }
                             token.Token.ThrowIfCancellationRequested();
                         }
                     }
                     token.Token.ThrowIfCancellationRequested();
                     if (items != null)
                         items = items.OrderBy(o => o.DateSh).ToList();
                     token.Token.ThrowIfCancellationRequested();
                     return items;
                 }
                 catch (OperationCanceledException)
                 {
                     // Cancellation at any check returns null rather than a partial list.
                     return null;
                 }
                 catch (Exception ex)
                 {
                     PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                     return new List<VamBusiness>();
                 }
             }
         }
     }
 }
