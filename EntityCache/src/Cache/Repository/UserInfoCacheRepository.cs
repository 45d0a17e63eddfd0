/*
 * Keeps user information in three places: one current record in _UserInfo, a dictionary of records
 * keyed by Credential, and a timing cache keyed by Credential. GetAsync serves the current record
 * and loads it from the database at most once, under a shared semaphore. GetByCredentialAsync
 * answers from the dictionary until an entry is missing or three minutes have passed since the
 * last database load. UpdateAsync and SaveAsync write the cached copies first and then the
 * database. The constructor preloads the current record synchronously.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using EntityCache.Core.Repository;
using PacketParser.BusinessLayer;
using System.Threading;
using PacketParser.Entities;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using PacketParser.Caching;
using PacketParser.Mapping;
using EntityCache.Mapping.BusinessMappers;
using Newtonsoft.Json;

namespace EntityCache.Cache.Repository
{
  public class UserInfoCacheRepository : CacheRepositoryNoGuiId<UserInformationBusiness, Credential>, IUserInformationRepository
  {
    ConcurrentDictionary<Credential, UserInformationBusiness> Entities = new ConcurrentDictionary<Credential, UserInformationBusiness>();
    UserInformationBusiness _UserInfo;

    private IUserInformationRepository dbRepository;
    private DateTime lastCacheRefresh;

    public UserInfoCacheRepository(IUserInformationRepository dbRepository, int CachingTime) 
      : base(dbRepository, CachingTime)
    {
      if (this.IsDisposed)
        throw new ObjectDisposedException(GetType().Name);

      using (PerfMonitor perMon = new PerfMonitor())
      {
        try
        {
          this.dbRepository = dbRepository ?? throw new ArgumentNullException(nameof(dbRepository));
          // Starting ten hours in the past makes the first GetByCredentialAsync call see more than
          // three minutes elapsed.
          lastCacheRefresh = DateTime.Now.Subtract(new TimeSpan(10, 0, 0));
          // AsyncContext.Run blocks until GetAsync completes, so _UserInfo is loaded before
          // construction ends. GetAsync does not use TimingCache, so it can run before TimingCache
          // is assigned.
          Nito.AsyncEx.AsyncContext.Run(() => this.GetAsync());
          this.TimingCache = new TimingCache<Credential, UserInformationBusiness>(this.Mapper, CachingTime);
        }
        catch (Exception ex)
        {
          // Failures are logged and not rethrown, so the instance is still created when the
          // preload fails.
          WebErrorLog.ErrorLogInstance.StartLog(ex);
        }
      }
    }

    protected override TimingCache<Credential, UserInformationBusiness> TimingCache { get; set; }
    public async Task<UserInformationBusiness> GetAsync()
    {
      if (IsDisposed)
        throw new ObjectDisposedException(GetType().Name);

      if (_UserInfo != null)
        return _UserInfo;

      try
      {
        // The credential with an empty username and password is the key for the current record.
        // SaveAsync uses the same key for TimingCache.
        Credential credential = new Credential()
        {
          Password = "",
          Username = ""
        };

        // On a miss, TryGetValue sets _UserInfo to null, which leads to the database path below.
        Entities.TryGetValue(credential, out _UserInfo);

        if (_UserInfo == null)
        {
          await Locks.DbReadUserInfoSemaphore.WaitAsync();
          try
          {
            // Checked again after the wait, so a caller that waited while another caller loaded
            // the record skips the database read.
            if (_UserInfo == null)
              _UserInfo = await dbRepository.GetAsync();
          }
          finally
          {
            Locks.DbReadUserInfoSemaphore.Release();
          }

          // An empty object replaces a missing record, so later calls return it through the fast
          // path without going back to the database.
          if (_UserInfo == null)
            _UserInfo = new UserInformationBusiness();

          // Order is cleared on every record this path loads or creates.
          _UserInfo.Order = null;
        }
        return _UserInfo;
      }
      catch (Exception ex)
      {
        WebErrorLog.ErrorLogInstance.StartLog(ex);
        return null;
      }
    }

    public async Task<UserInformationBusiness> GetByCredentialAsync(string username, string password)
    {
      if (IsDisposed)
        throw new ObjectDisposedException(GetType().Name);

      using (PerfMonitor per = new PerfMonitor())
      {
        try
        {
          Credential cred = new Credential()
          {
            Password = password,
            Username = username
          };

          // lastCacheRefresh is shared by all credentials. An entry cached 2 minutes after the
          // last load is served from the dictionary, while at 4 minutes any credential goes back
          // to the database.
          if ((DateTime.Now.Subtract(lastCacheRefresh).TotalMinutes > 3) || !Entities.ContainsKey(cred))
          {
            UserInformationBusiness item;
            if (Entities.ContainsKey(cred))
              Entities.TryRemove(cred, out item);

            item = await dbRepository.GetByCredentialAsync(username, password);

            // An empty object is returned for unknown credentials but is not cached, so those
            // credentials reach the database on every call.
            if (item == null)
              return new UserInformationBusiness();

            try
            {
              // If another caller added the same key first, TryAdd returns false and the existing
              // entry stays.
              Entities.TryAdd(cred, item);
            }
            catch { }

            lastCacheRefresh = DateTime.Now;
            return item;
          }
          else
            return Entities[cred];
        }
        catch (Exception ex)
        {
          WebErrorLog.ErrorLogInstance.StartLog(ex);
          return null;
        }
      }
    }

    public async Task<ReturnedSaveFuncInfo> UpdateAsync(UserInformationBusiness item, string username, string password, short tryCount, string tranName)
    {
      if (IsDisposed)
        throw new ObjectDisposedException(GetType().Name);
      int line = 0;

      var ret = new ReturnedSaveFuncInfo();
      using (PerfMonitor perMon = new PerfMonitor())
      {
        line = 1;
        // These checks run outside the try, so their exceptions reach the caller instead of being
        // recorded in ret.
        if (item.Source == ENSource.TicketRepair ||
            item.Source == ENSource.Transaction ||
            item.Source == ENSource.TicketTransaction ||
            item.Source == ENSource.TransactionPartPrice ||
            item.Source == ENSource.TicketTransaction ||
            item.Source == ENSource.CardexTransaction ||
            item.Source == ENSource.Reception)
        {
          if (UserAccBusiness.CurrentUser?.Status == null)
            throw new Exception("UserAcc is null");
          if (LocalSettingBusiness.Settings?.CompanyInfo == null)
            throw new Exception("CompanyInfo is null");
        }

        try
        {
          line = 2;
          if (username == null)
            username = "";
          line = 5;
          if (password == null)
            password = "";
          line = 10;
          // An empty username marks the current record, so it also replaces _UserInfo.
          if (string.IsNullOrEmpty(username))
            _UserInfo = item;

          line = 15;
          // The indexer adds or overwrites the entry. A null item throws ArgumentNullException
          // here, and that exception is caught and returned in ret.
          Entities[new Credential()
          {
            Username = username,
            Password = password
          }] = item ?? throw new ArgumentNullException(nameof(item));

          line = 16;
          // When the database call returns null, the local empty result is kept.
          ret = await dbRepository.UpdateAsync(item, username, password, tryCount, tranName) ?? ret;
          line = 17;
        }
        catch (Exception ex)
        {
          // The line counter shows in the log which step failed.
          WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{ line }");
          ret.AddReturnedValue(ex);
        }
        return ret;
      }
    }

    public override IItemMapper<UserInformationBusiness, UserInformationBusiness> Mapper
    {
      get
      {
        return UserInformationMapper.Instance;
      }
    }

    public override Task<ReturnedSaveFuncInfo> SaveAsync(UserInformationBusiness item, short tryCount, string tranName)
    {
      // Delegates to the overload below with CancellationToken default, meaning no cancellation.
      return SaveAsync(item, default, tryCount, tranName);
    }

    public async Task<ReturnedSaveFuncInfo> SaveAsync(UserInformationBusiness item, CancellationToken token, short tryCount, string tranName)
    {
      int line = 0;
      if (IsDisposed)
        throw new ObjectDisposedException(GetType().Name);

      var ret = new ReturnedSaveFuncInfo();
      line = 1;

      try
      {
        line = 2;
        // _UserInfo and TimingCache are updated before the database save, so they hold the item
        // even if the save fails.
        _UserInfo = item;
        Credential credential = new Credential()
        {
          Password = "",
          Username = ""
        };
        line = 3;
        TimingCache.UpdateTime(credential, item);
        line = 4;
        ret = await dbRepository.SaveAsync(_UserInfo, token, tryCount, tranName) ?? ret;

        line = 6;
      }
      catch (TaskCanceledException ex)
      {
        WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{ line } item:{item?.ToString(Formatting.None) ?? "Null"}");
      }
      catch (OperationCanceledException ex)
      {
        WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{ line } item:{item?.ToString(Formatting.None) ?? "Null"}");
      }
      catch (Exception ex)
      {
        WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{ line } item:{item?.ToString(Formatting.None) ?? "Null"}");

        ret.AddReturnedValue(ex);
      }
      return ret;
    }

    public override void Dispose()
    {
      try
      {
        if (IsDisposed)
          return;

        this._UserInfo = null;
        this.Entities?.Clear();
        this.Entities = null;
        this.dbRepository = null;
        // Resetting this field is part of clearing all cached state before the base class
        // disposes.
        this.lastCacheRefresh = DateTime.MinValue;

        base.Dispose();
      }
      catch (Exception ex)
      {
        WebErrorLog.ErrorLogInstance.StartLog(ex);
      }
    }
  }
}
