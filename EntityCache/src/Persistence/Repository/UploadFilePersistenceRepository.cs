/*
 * Reads upload-file records and their part-sent state from SQLite through the async connection
 * held by the PersistenceRepository base, and turns rows into UploadFileBusiness objects with a
 * private two-way mapper. Each public query first refuses to run after Dispose. It then wraps its
 * work in a PerfMonitor that is disposed in finally. On any exception it logs through WebErrorLog
 * and returns null or false instead of throwing. The same mapper instance is given to the base
 * class as both MapFromDatabase and MapToDatabase until Dispose clears it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SQLite;

using EntityCache.Entities;
using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.Entities;
using PacketParser.Mapping;

using Newtonsoft.Json;

using BusinessLayer = PacketParser.BusinessLayer;

namespace EntityCache.Persistence.Repository
{
  #region Upload file Repository

  public class UploadFilePersistenceRepository : PersistenceRepository<UploadFileBusiness, UploadFile>, IUploadFileRepository
  {
    #region Full Properties

    /// <summary>
    /// One mapper object serves both directions. Dispose sets it to null, and after that both
    /// mapper properties return null.
    /// </summary>
    private mapper Mapper { get; set; } = new mapper();

    #endregion

    #region Constructors

    public UploadFilePersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context) { }

    #endregion

    #region Public Methods

    /// <summary>
    /// Looks up the first row whose Crc equals crc. When no row matches, FirstOrDefaultAsync yields
    /// null and the mapper turns that into a null result, so a caller gets null both for a missing
    /// row and for a logged failure.
    /// </summary>
    public async Task<UploadFileBusiness> GetAsync(Int64 crc)
    {
      // Checked outside the try, so in this method this is the one failure that reaches the caller
      // as an exception rather than as null.
      if (this.IsDisposed == true)
        throw new ObjectDisposedException(this.GetType().Name);

      PerfMonitor waitMon = new PerfMonitor("GetAsync");
      try
      {
        var data = await this.AsyncConnection.Table<UploadFile>().FirstOrDefaultAsync(w => w.Crc == crc);
        return MapFromDatabase.Map(data);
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
    /// Same lookup as GetAsync, but keyed on the Id column instead of Crc.
    /// </summary>
    public async Task<UploadFileBusiness> GetByFileIdAsync(Guid fileid)
    {
      if (this.IsDisposed == true)
        throw new ObjectDisposedException(this.GetType().Name);

      PerfMonitor waitMon = new PerfMonitor("GetByFileIdAsync");
      try
      {
        var data = await this.AsyncConnection.Table<UploadFile>().FirstOrDefaultAsync(w => w.Id == fileid);
        return MapFromDatabase.Map(data);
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
    /// Reports whether no part of the given file is still waiting to be sent, by counting the
    /// UploadFilePart rows for fileId that have IsSent false.
    /// </summary>
    public async Task<bool> IsSentCompleteAsync(Guid fileId)
    {
      if (this.IsDisposed == true)
        throw new ObjectDisposedException(this.GetType().Name);

      PerfMonitor waitMon = new PerfMonitor("IsSentCompleteAsync");
      try
      {


        var count = await this.AsyncConnection.Table<UploadFilePart>().CountAsync(w => w.FileId == fileId && w.IsSent == false);
        // A zero count gives true, including when the file has no parts at all. For example, 4
        // parts with 1 still unsent gives a count of 1 and returns false.
        return count <= 0;
      }
      catch (Exception e)
      {
        WebErrorLog.ErrorLogInstance.StartLog(e);
        // A failed query also reports false, so an error can't be told apart from parts that are
        // still unsent.
        return false;
      }
      finally
      {
        waitMon.Dispose();
      }
    }

    #endregion

    #region IMplementitation

    public bool IsDisposed
    {
      get; private set;
    }
    /// <summary>
    /// Runs once: the flag is set before the base is disposed, so a second call returns at once. An
    /// exception from base.Dispose is logged and swallowed with the object already marked disposed.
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

    public override IItemMapper<UploadFile, UploadFileBusiness> MapFromDatabase
    {
      get
      {
        return Mapper;
      }
    }

    public override IItemMapper<UploadFileBusiness, UploadFile> MapToDatabase
    {
      get
      {
        return Mapper;
      }
    }

    /// <summary>
    /// Copies the same field set in each direction. When a destination is passed it is filled in
    /// place and returned; otherwise a new object is created.
    /// </summary>
    private class mapper : IItemMapper<UploadFileBusiness, UploadFile>, IItemMapper<UploadFile, UploadFileBusiness>
    {
      public UploadFile Map(UploadFileBusiness source, UploadFile destination = null)
      {
        try
        {
          // A null source always maps to null, even if a destination was passed in.
          if (source == null)
          {
            destination = null;
            return destination;
          }

          if (destination == null)
            destination = new UploadFile();

          destination.Id = source.Id;
          destination.Guid = source.Guid;
          destination.Modified = source.Modified;

          destination.Name = source.Name;
          destination.Crc = source.Crc;
          destination.FileManagementParts = source.FileManagementParts;
          destination.MinChunk = source.MinChunk;
          destination.MaxChunk = source.MaxChunk;
          destination.UrlPath = source.UrlPath;
          destination.PartCount = source.PartCount;
          destination.PartSent = source.PartSent;
          destination.SubDirectory = source.SubDirectory;
          destination.RetryCount = source.RetryCount;
          destination.InsertTime = source.InsertTime;
          destination.EntityGuid = source.EntityGuid;
        }
        catch (Exception e)
        {
          // A failure partway through is logged, and the partly filled destination is still
          // returned.
          WebErrorLog.ErrorLogInstance.StartLog(e, "");
        }

        return destination;
      }

      public UploadFileBusiness Map(UploadFile source, UploadFileBusiness destination = null)
      {
        try
        {
          if (source == null)
          {
            destination = null;
            return destination;
          }

          if (destination == null)
            destination = new UploadFileBusiness();

          destination.Id = source.Id;
          destination.Guid = source.Guid;
          destination.Modified = source.Modified;
          destination.Name = source.Name;
          destination.Crc = source.Crc;
          destination.FileManagementParts = source.FileManagementParts;
          destination.MinChunk = source.MinChunk;
          destination.MaxChunk = source.MaxChunk;
          destination.UrlPath = source.UrlPath;
          destination.PartCount = source.PartCount;
          destination.PartSent = source.PartSent;
          destination.SubDirectory = source.SubDirectory;
          destination.RetryCount = source.RetryCount;
          destination.InsertTime = source.InsertTime;
          destination.EntityGuid = source.EntityGuid;
        }
        catch (Exception e)
        {
          WebErrorLog.ErrorLogInstance.StartLog(e, "");
        }

        return destination;
      }
      /// <summary>
      /// Both list forms hand the source and this mapper to MapperUtilities.MapList.
      /// </summary>
      public List<UploadFile> MapList(IEnumerable<UploadFileBusiness> source, List<UploadFile> destination = null)
      {
        return MapperUtilities.MapList(source, this, destination);
      }

      public List<UploadFileBusiness> MapList(IEnumerable<UploadFile> source, List<UploadFileBusiness> destination = null)
      {
        return MapperUtilities.MapList(source, this, destination);
      }
    }

    #endregion
  }

  #endregion
}
