/*
 * Buffers index entities in a CollectionWatcher keyed by word id and entity guid, and writes them
 * to a SQLite table when the watcher raises DataReady. SaveListAsync creates the watcher on first
 * use and adds each non-null item to it. The DataReady handler flushes the full-text word
 * repository and takes the shared database semaphore. Inside one savepoint it then deletes every
 * existing row for the batch's entity guids and inserts one row per entity. If a write fails, the
 * error is logged and the items are put back into the watcher. Subclasses supply the table name
 * and the mappers.
 */
using EntityCache.Core.Repository.Indexes;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Indexes
{
  public abstract class IxPersistenceRepository<T, U> : IIxRepository<T> where T : class, IIndexEntity, new() where U : class, IIndexEntity, new()
  {
    #region Private Fields

    private SQLiteAsyncConnection AsyncConnection = null;
    protected abstract string TableName { get; }

    /// <summary>
    /// Created by the first SaveListAsync call; until then BufferCount returns 0 and FlushAsync
    /// does nothing.
    /// </summary>
    private CollectionWatcher<string, T> _collectionWatcher = null;

    #endregion Private Fields

    #region Public Properties

    public virtual bool IsDisposed { get; protected set; }

    public WebContextHolder Context { get; private set; }

    #endregion Public Properties

    #region Public cTors

    public IxPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
    {
      this.AsyncConnection = asyncConnection;
      this.Context = context;
    }

    #endregion Public cTors

    #region Mappers

    protected abstract IItemMapper<T, U> MapperToDatabase { get; }
    /// <summary>
    /// Handed to the CollectionWatcher constructor when SaveListAsync creates the watcher.
    /// </summary>
    protected abstract IItemMapper<T, T> MapperT_to_T { get; }

    #endregion Mappers

    #region Methods

    public async Task<ReturnedSaveFuncInfo> SaveListAsync(List<T> lst, short tryCount, string tranName, CancellationToken token)
    {
      if (IsDisposed)
        throw new ObjectDisposedException(this.GetType().Name);

      PerfMonitor monitor = new PerfMonitor();

      // flag records the last step reached, so the catch can log where an exception occurred.
      int flag = 0;
      ReturnedSaveFuncInfo info = new ReturnedSaveFuncInfo();

      try
      {
        flag = 1;
        if (_collectionWatcher == null)
        {
          flag = 2;
          _collectionWatcher = new CollectionWatcher<string, T>(60000, 32000, MapperT_to_T);
          flag = 3;
          _collectionWatcher.DataReady += _collectionWatcher_DataReady;
          flag = 4;
        }

        flag = 5;

        foreach (T item in lst)
        {
          flag = 6;

          if (item != null)
          {
            flag = 7;
            // The key joins WordId and EntityGuid with a slash, so for example word 42 and guid g
            // give "42/g", and the same pair added twice uses the same key.
            this._collectionWatcher.Add($"{item.WordId}/{item.EntityGuid}", item);
            flag = 8;
          }
          flag = 9;
        }

        flag = 10;
      }
      catch (Exception ex)
      {
        WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{flag}");
        // Exceptions are stored in the returned info instead of being thrown, so callers must
        // check it to learn of a failure.
        info.AddReturnedValue(ex);
      }
      finally
      {
        monitor.Dispose();
      }

      return info;
    }

    public int BufferCount()
    {
      if (IsDisposed)
        throw new ObjectDisposedException(this.GetType().Name);

      // Returns 0 before the first save has created the watcher.
      return this._collectionWatcher?.Count() ?? 0;
    }

    public async Task FlushAsync()
    {
      if (this._collectionWatcher != null)
        await this._collectionWatcher.FlushAsync();
    }

    private async Task _collectionWatcher_DataReady(object Sender, List<T> e)
    {
      if (IsDisposed)
        throw new ObjectDisposedException(this.GetType().Name);

      PerfMonitor monitor = new PerfMonitor();
      Stopwatch sw = new Stopwatch();

      try
      {
        if (e == null || !e.Any())
          return;

        // Null items are removed; if none remain, the method returns without touching the
        // database.
        e = e.Where(item => item != null)?.ToList();
        if (e == null || !e.Any())
          return;

        // The word repository is flushed before any of this batch's index rows are written.
        await ClsCache.StaticCache.CacheRepository.IFullTextWordRepository.FlushAsync();

        // Distinct guids, so each entity's old rows are targeted by a single delete parameter.
        var entities = e.Select(p => p.EntityGuid).Distinct();

        sw.Start();

        try
        {
          // Serialises these writes with other users of Locks.DbSemaphore; the semaphore is
          // released in the finally below.
          await Locks.DbSemaphore.WaitAsync();

          // Deletes and inserts run in one savepoint, so an exception rolls back the whole batch
          // and then reaches the catch below.
          await this.AsyncConnection.RunInSavepointAsync((SQLiteConnection tran) =>
          {
            List<string> lst = new List<string>();
            List<object> args = new List<object>();
            foreach (var item in entities)
            {
              lst.Add("?");
              args.Add(item.ToString());

              // A chunk is sent once it holds 101 parameters; for example, 250 guids give deletes
              // of 101, 101 and 48.
              if (lst.Count > 100)
              {
                tran.Execute($"Delete from {this.TableName} where EntityGuid in (" + string.Join(",", lst) + ") ", args.ToArray());
                lst = new List<string>();
                args = new List<object>();
              }
            }

            // Sends the last, partly filled chunk.
            if (lst.Count > 0)
            {
              tran.Execute($"Delete from {this.TableName} where EntityGuid in (" + string.Join(",", lst) + ") ", args.ToArray());
              lst = new List<string>();
              args = new List<object>();
            }

            // Inserts come after all the deletes, so for these entities the table holds exactly
            // this batch's word rows.
            foreach (var item in e)
            {
              string sql = $"Insert into {this.TableName} Values (?,? )";
              tran.Execute(sql, item.WordId, item.EntityGuid.ToString());
            }
          });
        }
        catch (Exception ex)
        {
          WebErrorLog.ErrorLogInstance.StartLog(ex);
          // On a database failure the items are re-added to the watcher on a background task, so
          // they can be written in a later DataReady batch; errors there are only logged.
          Task.Run(() =>
          {
            try
            {
              if (e != null)
                foreach (var item in e)
                {
                  _collectionWatcher.Add($"{item.WordId}/{item.EntityGuid}", item);
                }
            }
            catch (Exception ex1)
            {
              WebErrorLog.ErrorLogInstance.StartLog(ex1);
            }
          });
        }
        finally
        {
          Locks.DbSemaphore.Release();
        }

      }
      catch (Exception ex)
      {
        // Failures outside the database block, such as in the word flush, re-add the items
        // directly and then pause one second before returning.
        WebErrorLog.ErrorLogInstance.StartLog(ex);

        if (e != null)
        {
          foreach (var item in e)
          {
            await this._collectionWatcher.Add($"{item.WordId}/{item.EntityGuid}", item);
          }
        }

        await Task.Delay(1000);
      }
      finally
      {
        monitor.Dispose();
      }
      sw.Stop();
    }

    public virtual void Dispose()
    {
      try
      {
        if (IsDisposed)
          return;
        // IsDisposed is set before cleanup, so a second Dispose returns at once and later saves or
        // buffer counts throw ObjectDisposedException.
        IsDisposed = true;
        Dispose(true);
      }
      catch (Exception ex)
      {
        WebErrorLog.ErrorLogInstance.StartLog(ex);
      }
    }

    public virtual void Dispose(bool isDisposing)
    {
      try
      {
        // The connection is closed on a background task that is not awaited, so Dispose can return
        // before the close finishes.
        Task.Run(() =>
        {
          this.AsyncConnection.CloseAsync();
          this.AsyncConnection = null;
        });

        // The watcher is disposed and cleared, so FlushAsync afterwards does nothing.
        this._collectionWatcher?.Dispose();
        this._collectionWatcher = null;
      }
      catch (Exception ex)
      {
        WebErrorLog.ErrorLogInstance.StartLog(ex);
      }
    }

    #endregion Methods
  }
}
