/*
 * Stores and loads notes through a SQLite-backed persistence base class. It translates between
 * NoteBusiness and the stored Note row. The constructor hands the async connection and context to
 * the base class. The base reads MapFromDatabase and MapToDatabase, both served by one private
 * mapper that copies fourteen fields one to one in each direction. Disposal is guarded so it runs
 * once, and it drops the mapper, after which both mapping properties return null.
 */
using EntityCache.Business.Accounting.Note;
using EntityCache.Core.Repository.Accounting.Note;
using EntityCache.Entities.Accounting.Note;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting.Note
{
    /// <summary>
    /// The row type is written with its full name because this code sits inside a namespace ending
    /// in Note. Inside that namespace the bare name Note resolves to the namespace rather than to
    /// the entity class.
    /// </summary>
    public class NotePersistenceRepository : PersistenceRepository<NoteBusiness, EntityCache.Entities.Accounting.Note.Note>, INoteRepository
    {
        private SQLiteAsyncConnection connectionAync;

        #region dependency

        /// <summary>
        /// A single stateless instance handles both conversion directions for this repository.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        #endregion

        #region Constructor

        /// <summary>
        /// The base constructor runs first with the connection and context. The connection is also
        /// stored in this class's own field.
        /// </summary>
        public NotePersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            
            connectionAync = asyncConnection;
        }

        #endregion

        #region method
        public Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, NoteStatus status, short tryCount, string tranName)
        {
            throw new NotImplementedException();
        }

        public Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> ChangeStatusAsync(List<NoteBusiness> lst, NoteStatus status, short tryCount, string tranName)
        {
            throw new NotImplementedException();
        }

        public Task<int> CountNumbersInGroupAsync(Guid groupGuid)
        {
            throw new NotImplementedException();
        }

        public Task<List<NoteBusiness>> GetAllAsync(Guid groupGuid)
        {
            throw new NotImplementedException();
        }

        public Task<List<NoteBusiness>> GetAllAsync(string search, CancellationTokenSource token, DateTime? fDate = null, DateTime? sDate = null, Guid? CashierGuid = null, NotePirority? pirority = null, NoteStatus? status = null, List<Guid> GroupGuids = null, bool getStatusFalse = false)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region Dispose
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Idempotent: IsDisposed is set before the mapper is released and the base is disposed, so
        /// a second call exits at once. Failures during cleanup are logged through WebErrorLog and
        /// not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                else
                {
                    IsDisposed = true;

                    // Clearing the mapper makes MapFromDatabase and MapToDatabase return null for
                    // the rest of the object's life.
                    Mapper = null;
                    base.Dispose();
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion

        #region Mapper

        /// <summary>
        /// Both directions return the same object, which implements the two IItemMapper interfaces.
        /// </summary>
        public override IItemMapper<EntityCache.Entities.Accounting.Note.Note, NoteBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<NoteBusiness, EntityCache.Entities.Accounting.Note.Note> MapToDatabase => Mapper;

        /// <summary>
        /// One class implements both directions. Overload resolution on the source type decides
        /// which Map or MapList runs.
        /// </summary>
        private class mapper : IItemMapper<NoteBusiness, EntityCache.Entities.Accounting.Note.Note>, IItemMapper<EntityCache.Entities.Accounting.Note.Note, NoteBusiness>
        {
            #region from data to Database object

            /// <summary>
            /// Writes each field of the business object onto the given row, or onto a new row when
            /// destination is null. A null source returns null and ignores any destination passed
            /// in. An exception mid-copy is logged, and the partly filled destination is still
            /// returned.
            /// </summary>
            public EntityCache.Entities.Accounting.Note.Note Map(NoteBusiness source, EntityCache.Entities.Accounting.Note.Note destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new EntityCache.Entities.Accounting.Note.Note();


                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Title = source.Title;
                    destination.Text = source.Text;
                    destination.DateM = source.DateM;
                    destination.DateSarResidM = source.DateSarResidM;
                    destination.Pirority = source.Pirority;
                    destination.Status = source.Status;
                    destination.CashierGuid = source.CashierGuid;
                    destination.GroupGuid = source.GroupGuid;
                    destination.HGuid = source.HGuid;
                    destination.HType = source.HType;
                    // PirorityName and StatusName are copied as they stand. Nothing here derives
                    // them from Pirority or Status, so they keep whatever text the source carried.
                    destination.PirorityName = source.PirorityName;
                    destination.StatusName = source.StatusName;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            #endregion

            #region from Database object to data        


            /// <summary>
            /// Reverse of the row-building Map, with identical field list, null rule and error
            /// handling, but producing a NoteBusiness.
            /// </summary>
            public NoteBusiness Map(EntityCache.Entities.Accounting.Note.Note source, NoteBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new NoteBusiness();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Title = source.Title;
                    destination.Text = source.Text;
                    destination.DateM = source.DateM;
                    destination.DateSarResidM = source.DateSarResidM;
                    destination.Pirority = source.Pirority;
                    destination.Status = source.Status;
                    destination.CashierGuid = source.CashierGuid;
                    destination.GroupGuid = source.GroupGuid;
                    destination.HGuid = source.HGuid;
                    destination.HType = source.HType;
                    destination.PirorityName = source.PirorityName;
                    // Both display names pass through unchanged, matching the other direction, so
                    // a round trip keeps them as stored.
                    destination.StatusName = source.StatusName;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }


                return destination;
            }

            #endregion 

            /// <summary>
            /// Hands the sequence and this mapper to MapperUtilities for item-by-item conversion
            /// into rows. An existing destination list may be passed in.
            /// </summary>
            public List<EntityCache.Entities.Accounting.Note.Note> MapList(IEnumerable<NoteBusiness> source, List<EntityCache.Entities.Accounting.Note.Note> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            /// <summary>
            /// The same delegation for rows read from the database, producing business objects.
            /// </summary>
            public List<NoteBusiness> MapList(IEnumerable<EntityCache.Entities.Accounting.Note.Note> source, List<NoteBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

        }
        #endregion
    }
}
