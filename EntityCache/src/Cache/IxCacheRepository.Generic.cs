/*
 * Wraps another IIxRepository and passes save, buffer-count and flush calls to it unchanged. The
 * constructor only checks and stores that inner repository. Dispose disposes the inner repository
 * and then drops the reference to it. No state is kept apart from that reference.
 */
using EntityCache.Core.Repository.Indexes;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using SharedPerformanceEntites.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Cache
{
  public class IxCacheRepository<T> : INpDisposable, IIxRepository<T> where T : class, IIndexEntity, new()
  {
    #region Private Fields

    #endregion Private Fields

    #region Public Properties

    public virtual bool IsDisposed { get; protected set; }

    internal IIxRepository<T> DbRepository { get; private set; }

    #endregion Public Properties

    #region Public cTors

    public IxCacheRepository(IIxRepository<T> dbRepository, int CachingTimeSeconds)
    {
      if (IsDisposed)
        throw new ObjectDisposedException(this.GetType().Name);

      // A null dbRepository is rejected here, so the forwarding methods below can call
      // DbRepository directly.
      this.DbRepository = dbRepository ?? throw new ArgumentNullException("dbRepository");
      PerfMonitor monitor = new PerfMonitor();

      try
      {
      }
      finally
      {
        monitor.Dispose();
      }
    }

    #endregion Public cTors

    #region Dispose

    public int BufferCount()
    {
      return this.DbRepository.BufferCount();
    }

    public virtual void Dispose()
    {
      try
      {
        // The inner repository is disposed first and only then released, so its own cleanup runs
        // before the reference is lost.
        DbRepository?.Dispose();
        DbRepository = null;
      }
      catch (Exception ex)
      {
        // Any exception from the inner Dispose is logged, not rethrown, so Dispose does not fail
        // for its caller.
        WebErrorLog.ErrorLogInstance.StartLog(ex);
      }
    }

    public Task FlushAsync()
    {
      return this.DbRepository.FlushAsync();
    }
    #endregion Dispose

    /// <summary>
    /// The list, retry count, transaction name and token go through unchanged, and the inner
    /// repository's result or exception reaches the caller as it is.
    /// </summary>
    public Task<ReturnedSaveFuncInfo> SaveListAsync(List<T> lst, short tryCount, string tranName, CancellationToken token)
    {
      return this.DbRepository.SaveListAsync(lst, tryCount, tranName, token);
    }
  }
}
