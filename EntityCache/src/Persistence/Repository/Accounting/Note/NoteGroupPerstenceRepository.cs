/*
 * Stores and loads note groups through a SQLite-backed persistence base class. It converts between
 * the business object NoteGroupBusiness and the stored row NoteGroup. The constructor hands the
 * async connection and context to the base class. The base class reads MapFromDatabase and
 * MapToDatabase to translate in each direction, and both return the same private mapper instance.
 * Dispose releases that mapper, so both mapping properties yield null once the repository is
 * disposed.
 */
using EntityCache.Business.Accounting.Note;
using EntityCache.Core.Repository.Accounting.Note;
using EntityCache.Entities.Accounting.Note;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting.Note
{
    public class NoteGroupPerstenceRepository : PersistenceRepository<NoteGroupBusiness, NoteGroup>, INoteGroupRepository
    {
        private SQLiteAsyncConnection connectionAync;

        #region dependency

        /// <summary>
        /// One mapper object serves both directions. It holds no fields and keeps no state between
        /// calls, so a single instance per repository is enough.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        #endregion

        #region Constructor

        /// <summary>
        /// The base constructor receives the connection and context first. This class also keeps
        /// its own reference to the connection.
        /// </summary>
        public NoteGroupPerstenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            
            connectionAync = asyncConnection;
        }

        #endregion

        #region method
        public Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> ChangeChildsStatusAsync(List<NoteGroupBusiness> lst, bool status, short tryCount, string tranName)
        {
            throw new NotImplementedException();
        }

        public Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, List<NoteGroupBusiness> lst, short tryCount, string tranName)
        {
            throw new NotImplementedException();
        }

        public Task<NoteGroupBusiness> CheckNameAsync(Guid guid, string Name)
        {
            throw new NotImplementedException();
        }

        public Task<int> CountGroupChildsAsync(Guid groupGuid)
        {
            throw new NotImplementedException();
        }

        public Task<List<NoteGroupBusiness>> GetAllAsync(Guid parentGuid)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region Dispose
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Safe to call more than once: the flag is set before any cleanup runs, so a repeated call
        /// returns immediately. An exception thrown during cleanup is logged through WebErrorLog
        /// and swallowed instead of reaching the caller.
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

                    // After this, MapFromDatabase and MapToDatabase return null, so the base class
                    // can no longer translate rows for this repository.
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

        public override IItemMapper<NoteGroup, NoteGroupBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<NoteGroupBusiness, NoteGroup> MapToDatabase => Mapper;

        /// <summary>
        /// Implements both mapping interfaces, so one object converts NoteGroupBusiness to
        /// NoteGroup and back. The compiler picks the Map or MapList overload from the static type
        /// of the source argument.
        /// </summary>
        private class mapper : IItemMapper<NoteGroupBusiness, NoteGroup>, IItemMapper<NoteGroup, NoteGroupBusiness>
        {
            #region from data to Database object

            /// <summary>
            /// Copies the five shared fields onto the supplied destination, or onto a new NoteGroup
            /// when none is passed. A null source yields null even if a destination was given. If a
            /// copy throws, the error is logged and the destination comes back holding only the
            /// fields set before the failure.
            /// </summary>
            public NoteGroup Map(NoteGroupBusiness source, NoteGroup destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new NoteGroup();


                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.ParentGuid = source.ParentGuid;
                    destination.Name = source.Name;
                    destination.Status = source.Status;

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
            /// Mirror of the business-to-row Map, with the same five fields and the same null and
            /// error handling, but producing a NoteGroupBusiness.
            /// </summary>
            public NoteGroupBusiness Map(NoteGroup source, NoteGroupBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new NoteGroupBusiness();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.ParentGuid = source.ParentGuid;
                    destination.Name = source.Name;
                    destination.Status = source.Status;
         
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }


                return destination;
            }

            #endregion 

            /// <summary>
            /// Delegates list conversion to MapperUtilities and passes this mapper as the per-item
            /// converter. A caller may supply an existing destination list to fill.
            /// </summary>
            public List<NoteGroup> MapList(IEnumerable<NoteGroupBusiness> source, List<NoteGroup> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            /// <summary>
            /// Same delegation in the opposite direction, turning stored rows into business
            /// objects.
            /// </summary>
            public List<NoteGroupBusiness> MapList(IEnumerable<NoteGroup> source, List<NoteGroupBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

        }
        #endregion
    }
}
