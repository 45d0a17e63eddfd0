/*
 * Stores user information in SQLite as a row with a username, a password value and the whole
 * UserInformationBusiness serialized to JSON in UserData, and rebuilds the business object by
 * deserializing that JSON. Reads look up a row by an exact Username and Password match. SaveAsync
 * goes through the PersistenceNoGuidRepository base with its own retry and cancellation handling,
 * while UpdateAsync writes the row directly under Locks.DbSemaphore. Every public method throws
 * ObjectDisposedException after Dispose and otherwise logs failures through WebErrorLog.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;

using SQLite;

using EntityCache.Entities;
using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;

using Newtonsoft.Json;

using PacketParser;
using PacketParser.Entities;

using BusinessLayer = PacketParser.BusinessLayer;
using PacketParser.Mapping;

namespace EntityCache.Persistence.Repository
{
  #region User Info Repository

  internal class UserInfoPersistenceRepository : PersistenceNoGuidRepository<UserInformationBusiness, UserInformation>, IUserInformationRepository
  {
    #region Fields

    /// <summary>
    /// Own reference to the connection, used directly by the query and update methods. The
    /// constructor rejects null here, after the base constructor has already received the same
    /// value.
    /// </summary>
    private SQLiteAsyncConnection asyncConnection = null;

    #endregion

    #region Full Properties

    private mapper Mapper { get; set; } = new mapper();

    #endregion

    #region Constructors

    public UserInfoPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
    {
      this.asyncConnection = asyncConnection ?? throw new ArgumentNullException(nameof(asyncConnection));
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Returns the business object from the first row whose Username and Password columns both
    /// equal the empty string, by deserializing that row's UserData.
    /// </summary>
    public async Task<UserInformationBusiness> GetAsync()
    {
      if (this.IsDisposed == true)
        throw new ObjectDisposedException(this.GetType().Name);

      PerfMonitor waitMon = new PerfMonitor("GetAsync");
      try
      {

        var item = await this.asyncConnection.Table<UserInformation>().Where(x => x.Username == "" && x.Password == "").FirstOrDefaultAsync();
        // When no row matches, the empty string is deserialized in place of UserData, rather than
        // returning early as GetByCredentialAsync does.
        return JsonConvert.DeserializeObject<UserInformationBusiness>(item?.UserData ?? "");
      }
      catch (Exception e)
      {
        WebErrorLog.ErrorLogInstance.StartLog(e);
        return null;
      }
      finally
      {
        waitMon.Dispose();
      }
    }

    /// <summary>
    /// Matches username and password exactly against the stored columns. Rows written by
    /// UpdateAsync hold the password as passed in, while rows built by the mapper hold the Base64
    /// text of HashedPassword, so the caller must pass the same form that was stored.
    /// </summary>
    public async Task<UserInformationBusiness> GetByCredentialAsync(string username, string password)
    {
      if (this.IsDisposed == true)
        throw new ObjectDisposedException(this.GetType().Name);

      PerfMonitor waitMon = new PerfMonitor("GetByCredentialAsync");
      try
      {

        var userInfo = await this.asyncConnection.Table<UserInformation>().Where(x => x.Username == username && x.Password == password).FirstOrDefaultAsync();
        if (userInfo == null)
          return null;

        // Unlike the mapper's read path, UserName on the result comes only from the JSON and is
        // not overwritten from the Username column.
        return JsonConvert.DeserializeObject<UserInformationBusiness>(userInfo.UserData);
      }
      catch (Exception e)
      {
        WebErrorLog.ErrorLogInstance.StartLog(e);
        return null;
      }
      finally
      {
        waitMon.Dispose();
      }
    }


    /// <summary>
    /// Saves through the base SaveAsync and retries while the result carries an error. Each attempt
    /// builds a fresh ret, so only the last attempt's result is returned.
    /// </summary>
    public async Task<BusinessLayer.ReturnedSaveFuncInfo> SaveAsync(UserInformationBusiness item, CancellationToken token, short tryCount, string tranName)
    {
      if (this.IsDisposed == true)
        throw new ObjectDisposedException(this.GetType().Name);

      BusinessLayer.ReturnedSaveFuncInfo ret = new BusinessLayer.ReturnedSaveFuncInfo();

      PerfMonitor waitMon = new PerfMonitor("SaveAsync");
      try
      {
        if (token.IsCancellationRequested)
          return ret.AddErrorTokenIsCancelled("token is Cancelled!");

        // The base call gets 0 rather than tryCount; repeats in this method are driven by its own
        // tryCount.
        ret.AddReturnedValue(await base.SaveAsync(item, 0, tranName));

        if (token.IsCancellationRequested)
          return ret.AddErrorTokenIsCancelled("token is Cancelled!");

        if (ret.HasError == true)
        {
          // The pre-decrement makes tryCount the total number of attempts for error results. With
          // 3, attempts run at 3, 2 and 1, and the third error result is returned.
          if (--tryCount > 0)
            return await this.SaveAsync(item, token, tryCount, tranName);
        }
        return ret;
      }
      catch (OperationCanceledException oc)
      {
        // Cancellation exceptions are wrapped in the result without logging or retrying.
        return new BusinessLayer.ReturnedSaveFuncInfo(oc);
      }
      catch (Exception ex)
      {
        if (token.IsCancellationRequested)
          return ret.AddErrorTokenIsCancelled("token is Cancelled!");

        // Thrown exceptions are retried after a one-second cancellable delay while tryCount is
        // above zero, and the count is decremented as it is passed on. With tryCount 2, calls run
        // at 2, 1 and 0, three attempts, before the exception is logged and returned.
        if (tryCount > 0)
        {
          await Task.Delay(1000, token);
          return await this.SaveAsync(item, token, --tryCount, tranName);
        }

        if (token.IsCancellationRequested)
          return ret.AddErrorTokenIsCancelled("token is Cancelled!");

        WebErrorLog.ErrorLogInstance.StartLog(ex);
        return new BusinessLayer.ReturnedSaveFuncInfo(ex);
      }
      finally
      {
        waitMon.Dispose();
      }
    }

    /// <summary>
    /// Writes the row directly with InsertOrReplaceAsync, bypassing the mapper. Password is stored
    /// exactly as passed, and UserData is the compact JSON of item.
    /// </summary>
    public async Task<BusinessLayer.ReturnedSaveFuncInfo> UpdateAsync(UserInformationBusiness item, string username, string password, short tryCount, string tranName)
    {
      if (this.IsDisposed == true)
        throw new ObjectDisposedException(this.GetType().Name);

      BusinessLayer.ReturnedSaveFuncInfo ret = new BusinessLayer.ReturnedSaveFuncInfo();

      PerfMonitor waitMon = new PerfMonitor("UpdateAsync");
      try
      {
        // This is thrown inside the try, so a null item is retried like any other failure and
        // finally logged into the result, not thrown to the caller.
        if (item == null)
          throw new ArgumentNullException(nameof(item));

        UserInformation info = new UserInformation() { UserData = item.ToString(Newtonsoft.Json.Formatting.None), Username = username, Password = password };
        // The shared Locks.DbSemaphore is held around the write and released in finally, so a
        // failed insert can't leave it taken for its other users.
        await Locks.DbSemaphore.WaitAsync();
        try
        {
          await this.asyncConnection.InsertOrReplaceAsync(info);
        }
        finally
        {
          Locks.DbSemaphore.Release();
        }
      }
      catch (Exception ex)
      {
        // Retries after a one-second delay with tryCount decremented, so tryCount 2 gives up to
        // three attempts. On success ret is returned with nothing added.
        if (tryCount > 0)
        {
          await Task.Delay(1000);
          return await this.UpdateAsync(item, username, password, --tryCount, tranName);
        }
        WebErrorLog.ErrorLogInstance.StartLog(ex);
        ret.AddReturnedValue(ex);
      }
      finally
      {
        waitMon.Dispose();
      }

      return ret;
    }

    #endregion

    #region IMplementitation

    public bool IsDisposed
    {
      get; private set;
    }
    /// <summary>
    /// The flag is set first, then the mapper is cleared and the base disposed. Repeat calls return
    /// at once, and failures are logged and swallowed.
    /// </summary>
    public override void Dispose()
    {
      try
      {
        if (this.IsDisposed == true)
          return;
        this.IsDisposed = true;
        Mapper = null;
        base.Dispose();
      }
      catch (Exception error)
      {
        WebErrorLog.ErrorLogInstance.StartLog(error);
        return;
      }
    }
    #endregion

    #region Mapper
    public override IItemMapper<UserInformation, UserInformationBusiness> MapFromDatabase
    {
      get
      {
        return Mapper;
      }
    }

    public override IItemMapper<UserInformationBusiness, UserInformation> MapToDatabase
    {
      get
      {
        return Mapper;
      }
    }

    /// <summary>
    /// Converts between row and business object by way of the JSON in UserData rather than copying
    /// fields column by column.
    /// </summary>
    private class mapper : IItemMapper<UserInformationBusiness, UserInformation>, IItemMapper<UserInformation, UserInformationBusiness>
    {
      public UserInformation Map(UserInformationBusiness source, UserInformation destination = null)
      {
        try
        {
          if (source == null)
          {
            destination = null;
            return destination;
          }

          if (destination == null)
            destination = new UserInformation();
          destination.Username = source.UserName;
          // Convert.ToBase64String throws on a null HashedPassword. The catch then returns a
          // destination with Username already set but Password and UserData not yet written.
          destination.Password = System.Convert.ToBase64String(source.HashedPassword);
          destination.UserData = source.ToString(Newtonsoft.Json.Formatting.None);

        }
        catch (Exception e)
        {
          WebErrorLog.ErrorLogInstance.StartLog(e);
        }

        return destination;
      }

      public UserInformationBusiness Map(UserInformation source, UserInformationBusiness destination = null)
      {
        try
        {
          if (source == null)
          {
            destination = null;
            return destination;
          }

          if (destination == null)
            destination = new UserInformationBusiness();

          // The JSON is deserialized into a separate object, its UserName is overwritten from the
          // Username column, and the result is then copied into destination by
          // UserInformationMapper.Instance.
          var d = source.UserData.FromJson<UserInformationBusiness>();
          d.UserName = source.Username;
          if (destination != null)
            UserInformationMapper.Instance.Map(d, destination);
          else
            destination = d;
        }
        catch (Exception e)
        {
          WebErrorLog.ErrorLogInstance.StartLog(e);
        }

        return destination;

      }
      /// <summary>
      /// Both list forms hand the source and this mapper to MapperUtilities.MapList.
      /// </summary>
      public List<UserInformation> MapList(IEnumerable<UserInformationBusiness> source, List<UserInformation> destination = null)
      {
        return MapperUtilities.MapList(source, this, destination);
      }

      public List<UserInformationBusiness> MapList(IEnumerable<UserInformation> source, List<UserInformationBusiness> destination = null)
      {
        return MapperUtilities.MapList(source, this, destination);
      }
    }

    #endregion
  }

  #endregion
}
