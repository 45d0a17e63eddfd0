/*
 * Supplies the mapping between VisitBusiness objects and Visit rows for the
 * PersistenceSyncRepository base, which receives the connection and context; this class adds no
 * queries of its own. A single private mapper serves both directions. It copies the visit fields
 * one by one and carries the ticket GUID list in the row as serialized text. Dispose marks the
 * repository disposed, drops the mapper and then disposes the base.
 */
using System;
using System.Collections.Generic;

using SQLite;

using EntityCache.Entities;
using EntityCache.Business;
using EntityCache.Core.Repository;
using PacketParser;
using PacketParser.Mapping;
using PacketParser.Entities;
using EntityCache.Mapping.BusinessMappers;

namespace EntityCache.Persistence.Repository
{
  #region Visit Repository
  internal class VisitPersistenceRepository : PersistenceSyncRepository<VisitBusiness, Visit>, IVisitRepository
  {
    #region Full Properties

    /// <summary>
    /// Returned by both MapFromDatabase and MapToDatabase, and null after Dispose.
    /// </summary>
    private mapper Mapper { get; set; } = new mapper();

    #endregion

    #region Constructors

    public VisitPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context) { }

    #endregion

    #region IMplementitation

    public bool IsDisposed
    {
      get; private set;
    }
    /// <summary>
    /// The flag is set first, so repeated calls return at once. Exceptions from the base are logged
    /// and swallowed.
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

    public override IItemMapper<Visit, VisitBusiness> MapFromDatabase
    {
      get
      {
        return Mapper;
      }
    }

    public override IItemMapper<VisitBusiness, Visit> MapToDatabase
    {
      get
      {
        return Mapper;
      }
    }

    /// <summary>
    /// Copies the same fields both ways except the ticket GUIDs, which are stored as serialized
    /// text and parsed back into a list. A destination that is passed in is updated in place, and
    /// its fields not listed here keep their values.
    /// </summary>
    private class mapper : IItemMapper<VisitBusiness, Visit>, IItemMapper<Visit, VisitBusiness>
    {
      public Visit Map(VisitBusiness source, Visit destination = null)
      {
        try
        {
          // A null source yields null whatever destination was given.
          if (source == null)
          {
            destination = null;
            return destination;
          }

          if (destination == null)
            destination = new Visit();

          destination.Guid = source.Guid;
          destination.Modified = source.Modified;
          destination.ScheduledDate = source.ScheduledDate;
          destination.StartDate = source.StartDate;
          destination.CreationdDate = source.CreationdDate;
          destination.Description = source.Description;
          destination.VisitNo = source.VisitNo;
          destination.VisitIsCompleted = source.VisitIsCompleted;
          // The row stores the text form from GetSerializedTicketGuids, not the list itself.
          destination.SerializedTicketGuids = source.GetSerializedTicketGuids();
          destination.ServerStatus = source.ServerStatus;
          destination.DeliveryDate = source.DeliveryDate;
          destination.DeliveryId = source.DeliveryId;
          destination.DeliveryMessage = source.DeliveryMessage;
          #region DeliveryShortMessage
          destination.DeliveryShortMessage = source.DeliveryShortMessage;
          #endregion

          #region HostRefrenced
          destination.HostRefrenced = source.HostRefrenced;
          #endregion
        }
        catch (Exception e)
        {
          // A failure is logged, and the partly mapped destination is still returned.
          WebErrorLog.ErrorLogInstance.StartLog(e);
        }

        return destination;
      }

      public VisitBusiness Map(Visit source, VisitBusiness destination = null)
      {
        try
        {
          if (source == null)
          {
            destination = null;
            return destination;
          }

          if (destination == null)
            destination = new VisitBusiness();

          destination.Guid = source.Guid;
          destination.Modified = source.Modified;
          destination.ScheduledDate = source.ScheduledDate;
          destination.StartDate = source.StartDate;
          destination.CreationdDate = source.CreationdDate;
          destination.Description = source.Description;
          destination.VisitNo = source.VisitNo;
          destination.VisitIsCompleted = source.VisitIsCompleted;
          destination.ServerStatus = source.ServerStatus;
          destination.DeliveryDate = source.DeliveryDate;
          destination.DeliveryId = source.DeliveryId;
          destination.DeliveryMessage = source.DeliveryMessage;
          #region DeliveryShortMessage
          destination.DeliveryShortMessage = source.DeliveryShortMessage;
          #endregion

          #region HostRefrenced
          destination.HostRefrenced = source.HostRefrenced;
          #endregion
          // Parsed last, after all the plain fields. A null SerializedTicketGuids becomes an empty
          // string before FromJson. A parse failure lands in the catch with every other field
          // already copied.
          destination.TicketGuids = (source?.SerializedTicketGuids?.ToString() ?? "").FromJson<List<Guid>>();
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
      public List<Visit> MapList(IEnumerable<VisitBusiness> source, List<Visit> destination = null)
      {
        return MapperUtilities.MapList(source, this, destination);
      }

      public List<VisitBusiness> MapList(IEnumerable<Visit> source, List<VisitBusiness> destination = null)
      {
        return MapperUtilities.MapList(source, this, destination);
      }
    }

    #endregion
  }

  #endregion
}
