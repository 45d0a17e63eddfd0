
/*
 * Represents a personal instalment entry: price, due date, account links, user and a linked
 * payment. Entries are stored in AghsatShRepository and pushed to a server. Reads, saves, removals
 * and delivery updates go through the repository, each opening and closing its own transaction
 * unless the caller passes a transaction name. After a successful local save, SaveAsync maps the
 * entry to WebAghsatShakhsi and sends it through StaticCache.Buffer. ResentNotSents later resends
 * every entry the repository reports as not sent. Server replies are written back through
 * SetDeliveryAsync and SetSaveResultAsync.
 */
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers.Accounting.Aghsat;

using Newtonsoft.Json;

using Nito.AsyncEx;

using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting.Aghsat;
using PacketParser.EventArgs;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting.Aghsat
{
 /// <summary>
 /// آقصای شخصی
 /// برای ثبت آقساط شخصی از بانک ها و سایر مصارفی که فردی داشته و به سیستم می دهد
 /// </summary>
 public class AghsatShBusiness : Serializable<AghsatShBusiness>, IAghsatShakhsi, IHasGuid, ISyncFromClient2Server<AghsatShBusiness>
 {
  /// <summary>
  /// Token of the send started by the latest SaveAsync on this instance; replaced on each send so
  /// that a newer save cancels an older send still running.
  /// </summary>
  CancellationTokenSource _token = new CancellationTokenSource();
  /// <summary>
  /// Lets only one Send2Server on this instance run at a time.
  /// </summary>
  SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

  public Guid Guid { get; set; }
  public DateTime Modified { get; set; }
  public int ID2 { get; set; }

  public Guid TafsilGuid { get; set; }
  public Guid MoeinGuid { get; set; }

  public HesabType HType { get; set; }
  public string Description { get; set; }
  public DateTime DateSarResid { get; set; }
  public DateTime DateM { get; set; }

  public Guid UserGuid { get; set; }

  public Guid PardakhtGuid { get; set; }

  public decimal Price { get; set; }

  /// <summary>
  /// Fetches the payment again on every access, so PardakhtDateSh and PardakhtSum each make their
  /// own lookup and fall back to null or zero when it returns null.
  /// </summary>
  public PardakhtBusiness PardakhtSTR => PardakhtBusiness.Get(PardakhtGuid, true);

  public string DateSarresidSh => Calendar.MiladiToShamsi(DateSarResid);
  public string PardakhtDateSh => PardakhtSTR?.DateSh;
  /// <summary>
  /// Gives an empty string rather than null when no tafsil is found, which keeps the Contains call
  /// in the search filter from meeting null.
  /// </summary>
  public string FullName => TafsilBusiness.Get(TafsilGuid)?.Name ?? "";
  public decimal PardakhtSum => PardakhtSTR?.Sum ?? decimal.Zero;

  public static Task<AghsatShBusiness> GetAsync(Guid guid) => StaticCache.CacheRepository.AghsatShRepository.GetAsync(guid);
  public static AghsatShBusiness Get(Guid guid) => AsyncContext.Run(() => GetAsync(guid));

  public static Task<List<AghsatShBusiness>> GetAllAsync() => StaticCache.CacheRepository.AghsatShRepository.GetAllAsync();
  public static List<AghsatShBusiness> GetAll() => AsyncContext.Run(() => GetAllAsync());



  public async Task<ReturnedSaveFuncInfo> SaveAsync(bool SendToServer = true, short tryCount = 10, string tranName = "")
  {
   bool autoTran = string.IsNullOrEmpty(tranName);
   if (autoTran)
    tranName = Guid.NewGuid().ToString();

   ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

   try
   {


    if (autoTran)
     await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, nameof(SaveAsync));

    ret.AddReturnedValue(await StaticCache.CacheRepository.AghsatShRepository.SaveAsync(this, tryCount, tranName));

    // Returning here still runs finally, which sees HasError and rolls back an owned transaction.
    if (ret.HasError)
     return ret;

    if (SendToServer)
    {
     // Cancels any send still running from an earlier save of this instance before starting a new
     // one.
     _token?.Cancel();
     _token = new CancellationTokenSource();
     // The send runs before finally commits, and its result is not added to ret, so a failed or
     // cancelled send leaves the save committed.
     await Send2Server(_token.Token);
    }

   }
   catch (Exception exc)
   {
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
    ret.AddReturnedValue(await StaticCache.CacheRepository.AghsatShRepository.RemoveAsync(Guid, tryCount, tranName));

   }
   catch (Exception exc)
   {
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






  public static Task<int> NextId2Async() => StaticCache.CacheRepository.AghsatShRepository.NextId2Async();
  public static int NextId2() => AsyncContext.Run(() => NextId2Async());





  /// <summary>
  /// Filters all entries by every word of search: a row stays only if each word occurs in its
  /// shamsi due date, tafsil name, description or price text. For example, "1402 rent" keeps rows
  /// where "1402" and "rent" each match some field, possibly different ones. Returns null when
  /// cancelled and an empty list after any other exception.
  /// </summary>
  public static async Task<List<AghsatShBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
  {
   PerfMonitor monitor = new PerfMonitor();
   try
   {
    if (string.IsNullOrEmpty(search))
     search = "";

    // Each check throws once the caller cancels the source, stopping the filtering and reaching the
    // OperationCanceledException handler.
    token.Token.ThrowIfCancellationRequested();

    List<AghsatShBusiness> ret = null;

    ret = await GetAllAsync();

    List<string> spl = search.SplitString(" /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
    if (spl?.Count > 0)
    {
     foreach (string item in spl)
     {
      token.Token.ThrowIfCancellationRequested();

      if (!string.IsNullOrEmpty(item) && item.Trim() != "")
      {

       token.Token.ThrowIfCancellationRequested();

       // Each pass narrows the previous result, so words combine with AND; within one word the
       // four fields combine with OR, and only Description is null-checked.
       ret = ret?.Where(x =>
          x.DateSarresidSh.Contains(item)
          || x.FullName.Contains(item)
          || (x.Description?.Contains(item) ?? false)
          || x.Price.ToString().Contains(item)
       ).ToList();
       token.Token.ThrowIfCancellationRequested();
      }
      token.Token.ThrowIfCancellationRequested();

     }
    }
    token.Token.ThrowIfCancellationRequested();

    // Sorts by the shamsi date as a string, so the order is the text order of DateSarresidSh.
    if (ret != null)
     ret = ret.OrderBy(o => o.DateSarresidSh).ToList();
    token.Token.ThrowIfCancellationRequested();
    return ret;
   }
   catch (OperationCanceledException)
   {
    return null;
   }
   catch (Exception exc)
   {
    WebErrorLog.ErrorLogInstance.StartLog(exc);

   }
   finally
   {
    monitor.Dispose();
   }

   return new List<AghsatShBusiness>();
  }
  public static List<AghsatShBusiness> GetAll(string search, CancellationTokenSource token, bool getStatusFalse = false) => AsyncContext.Run(() => GetAllAsync(search, token, getStatusFalse));


  /// <summary>
  /// Static, so only one SaveRangeAsync runs at a time across all instances, and its transaction is
  /// begun and ended while the semaphore is held.
  /// </summary>
  static SemaphoreSlim _databaseSemaphore = new SemaphoreSlim(1, 1);
  public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<AghsatShBusiness> items, short tryCount = 10, string tranName = "")
  {
   bool autoTran = string.IsNullOrEmpty(tranName);
   if (autoTran)
    tranName = Guid.NewGuid().ToString();

   ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

   try
   {

    await _databaseSemaphore.WaitAsync();

    if (autoTran)
     await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, nameof(SaveRangeAsync));

    ret.AddReturnedValue(await StaticCache.CacheRepository.AghsatShRepository.SaveRangeAsync(items, tryCount, tranName));


   }
   catch (Exception exc)
   {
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

    // Released after the commit or rollback, so the next range save cannot begin its transaction
    // before this one ends.
    _databaseSemaphore.Release();
   }

   return ret;
  }



  #region SYNC

  public ServerStatusForClient ServerStatus { get; set; }
  public DateTime DeliveryDate { get; set; }
  public int DeliveryId { get; set; }
  public string DeliveryMessage { get; set; }
  public string DeliveryShortMessage { get; set; }

  public string HostRefrenced { get; set; }

  /// <summary>
  /// Explicit interface implementation that forwards to the static SetDeliveryAsync so sync code
  /// can call it through ISyncFromClient2Server.
  /// </summary>
  Task<ReturnedSaveFuncInfo> ISyncFromClient2Server<AghsatShBusiness>.SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount, string tranName)
  => SetDeliveryAsync(del, token, tryCount, tranName);



  public static async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "")
  {
   bool autoTran = string.IsNullOrEmpty(tranName);
   if (autoTran)
    tranName = Guid.NewGuid().ToString();

   ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

   try
   {

    if (autoTran)
     await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, nameof(SetDeliveryAsync));
    // A cancellation is caught without adding an error, so an owned transaction is committed
    // rather than rolled back.
    ret.AddReturnedValue(await StaticCache.CacheRepository.AghsatShRepository.SetDelivery(del, token, tryCount, tranName));

   }
   catch (OperationCanceledException)
   {
   }
   catch (Exception exc)
   {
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
  public async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount = 10, string tranName = "")
  {
   bool autoTran = string.IsNullOrEmpty(tranName);
   if (autoTran)
    tranName = Guid.NewGuid().ToString();

   ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

   try
   {


    if (autoTran)
     await StaticCache.DatabaseManager.BeginTransactionAsync(tranName, nameof(SetSaveResultAsync));
    // As in SetDeliveryAsync, cancellation leaves ret error-free and an owned transaction commits.
    ret.AddReturnedValue(await StaticCache.CacheRepository.AghsatShRepository.SetSaveResult(item, token, tryCount, tranName));

   }
   catch (OperationCanceledException)
   {
   }
   catch (Exception exc)
   {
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




  /// <summary>
  /// Maps this entry to a single web item, builds save packets for it and waits for the reply
  /// through StaticCache.Buffer. Cancellation or any exception ends up in the returned result, and
  /// the semaphore is released in finally however the method exits.
  /// </summary>
  async Task<ReturnedSaveFuncInfo> Send2Server(CancellationToken token)
  {
   PerfMonitor monitor = new PerfMonitor();
   await _semaphore.WaitAsync();
   ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
   try
   {

    List<Packet> packets = WebAghsatShakhsi.GenerateSaveRequest(new List<WebAghsatShakhsi>() { toWebItem() }, 0);

    // Checked after the packets are built, so a cancellation that arrived meanwhile skips the
    // network call.
    if (token.IsCancellationRequested)
     return ret.AddErrorTokenIsCancelled("token is Cancelled!");


    ret.AddReturnedValue(await StaticCache.Buffer.SendAndWaitForResponse(packets, token, 20, 2, 10, 10));

   }
   catch (Exception exc)
   {
    WebErrorLog.ErrorLogInstance.StartLog(exc);
    ret.AddReturnedValue(exc);
   }
   finally
   {
    monitor.Dispose();
    _semaphore.Release();
   }

   return ret;
  }

  /// <summary>
  /// Copies this entry's fields into a new WebAghsatShakhsi through AghsatShMapper.
  /// </summary>
  public PacketParser.Entities.WebAghsatShakhsi toWebItem() => AghsatShMapper.Instance.Map(this, new PacketParser.Entities.WebAghsatShakhsi());

  /// <summary>
  /// Calls the repository directly with tryCount 10 and an empty transaction name, without the
  /// begin and commit that the other write methods wrap around their calls.
  /// </summary>
  public static async Task<ReturnedSaveFuncInfo> DeleteRangeAsync(List<Guid> eConnectionData) => await StaticCache.CacheRepository.AghsatShRepository.DeleteRangeAsync(eConnectionData, 10, "");
  /// <summary>
  /// Resends every entry the repository lists as not sent, running the sends concurrently. The line
  /// variable records the last step reached and is logged with any exception. Individual send
  /// results are not added to ret, so ret reports only cancellation or an exception thrown here.
  /// </summary>
  internal static async Task<ReturnedSaveFuncInfo> ResentNotSents(CancellationToken token)
  {
   PerfMonitor monitor = new PerfMonitor();
   int line = 0;

   ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
   try
   {
    if (token.IsCancellationRequested)
     return ret.AddErrorTokenIsCancelled("token is Cancelled!");

    line = 5;
    if (StaticCache.CacheRepository.AghsatShRepository == null)
     throw new NullReferenceException("ClsCache.StaticCache .CacheRepository.AghsatShRepository is null");
    List<AghsatShBusiness> hs = await StaticCache.CacheRepository.AghsatShRepository.GetAllNotSentAsync();

    line = 6;

    if (hs?.Count > 0)
    {

     int maxParalelTasks = 10;

     List<Task> tasks = new List<Task>();

     foreach (AghsatShBusiness item in hs)
     {
      line = 10;
      if (token.IsCancellationRequested)
       return ret.AddErrorTokenIsCancelled("token is Cancelled!");

      line = 13;
      // Each send gets the job's token, so Send2Server stops only when the job is cancelled.
      if (item != null)
       tasks.Add(item.Send2Server(token));


      // With the limit of 10, adding the eleventh task makes Count 11, so the loop waits for any
      // one send to finish and drops it; at most 11 sends are in flight.
      if (tasks.Count > maxParalelTasks)
       tasks.Remove(await Task.WhenAny(tasks));

     }
     // Waits for the sends still running before the method returns.
     await Task.WhenAll(tasks);
    }

    line = 21;
   }
   catch (Exception exc)
   {
    WebErrorLog.ErrorLogInstance.StartLog(exc, $"Line:{line}");
    ret.AddReturnedValue(exc);
   }
   finally
   {
    monitor.Dispose();
   }


   return ret;
  }




  #endregion


 }
}
