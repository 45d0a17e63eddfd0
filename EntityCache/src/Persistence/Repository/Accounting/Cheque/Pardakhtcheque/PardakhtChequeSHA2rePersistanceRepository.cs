/*
 * Attaches a private two-way mapper to the generic PersistenceRepository base, passing it the
 * SQLite async connection and context, and also keeps its own reference to that connection. The
 * mapper copies seven fields, Guid, TafsilGuid, MoeinGuid, UserGuid, PardakhtDate, Is_Enteghali
 * and Modified, between PardakhtChequeSHA2reBusiness and PardakhtChequeSHA2re. One mapper instance
 * answers both MapFromDatabase and MapToDatabase. Dispose runs once: it sets the flag, nulls the
 * connection reference and the mapper, then calls the base Dispose, logging any exception.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Accounting.Cheque.Pardakhtcheque;
using EntityCache.Core.Repository.Accounting.Cheque.Pardakhtcheque;
using EntityCache.Entities.Accounting.Cheque.Pardakhtcheque;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;

namespace EntityCache.Persistence.Repository.Accounting.Cheque.Pardakhtcheque
{
    public class PardakhtChequeSHA2rePersistanceRepository : PersistenceRepository<PardakhtChequeSHA2reBusiness, PardakhtChequeSHA2re>, IPardakhtChequeSHA2reRepository, IDisposable
    {
        /// <summary>
        /// One class implements both directions, so a single instance is shared by reads and
        /// writes.
        /// </summary>
        class mapper : IItemMapper<PardakhtChequeSHA2reBusiness, PardakhtChequeSHA2re>, IItemMapper<PardakhtChequeSHA2re, PardakhtChequeSHA2reBusiness>
        {
            public PardakhtChequeSHA2re Map(PardakhtChequeSHA2reBusiness source, PardakhtChequeSHA2re destination = null)
            {
                try
                {
                    // A null source gives null; assigning destination only changes the local
                    // parameter, so a caller's object is left untouched.
                    if (source == null)
                    {
                        destination = null;
                        return null;
                    }
                    // A caller-supplied destination is filled in place; otherwise a new entity is
                    // allocated.
                    destination = destination ?? new PardakhtChequeSHA2re();

                        destination.Guid = source.Guid;
                        destination.TafsilGuid = source.TafsilGuid;
                        destination.MoeinGuid = source.MoeinGuid;
                        destination.UserGuid = source.UserGuid;
                        destination.PardakhtDate = source.PardakhtDate;
                        destination.Is_Enteghali = source.Is_Enteghali;
                        destination.Modified = source.Modified;

                }
                catch (Exception ex)
                {
                    // Exceptions are logged and swallowed, and destination is still returned,
                    // possibly with only some of the seven fields set.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            /// <summary>
            /// Reverse of the method above over the same seven fields, so a round trip keeps them,
            /// including the Is_Enteghali flag and PardakhtDate.
            /// </summary>
            public PardakhtChequeSHA2reBusiness Map(PardakhtChequeSHA2re source,PardakhtChequeSHA2reBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return null;
                    }
                    destination = destination ?? new PardakhtChequeSHA2reBusiness();

                        destination.Guid = source.Guid;
                        destination.TafsilGuid = source.TafsilGuid;
                        destination.MoeinGuid = source.MoeinGuid;
                        destination.UserGuid = source.UserGuid;
                        destination.PardakhtDate = source.PardakhtDate;
                        destination.Is_Enteghali = source.Is_Enteghali;
                        destination.Modified = source.Modified;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            public List<PardakhtChequeSHA2re> MapList(
                IEnumerable<PardakhtChequeSHA2reBusiness> source,
                List<PardakhtChequeSHA2re> destination = null)
            {
                // Delegates to MapperUtilities with this instance as the per-item mapper; the
                // element types decide which interface is used.
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<PardakhtChequeSHA2reBusiness> MapList(
                IEnumerable<PardakhtChequeSHA2re> source,
                List<PardakhtChequeSHA2reBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
        /// <summary>
        /// The same connection object that the constructor passes to the base; Dispose sets it to
        /// null.
        /// </summary>
        private SQLiteAsyncConnection connectionAync;

        public bool IsDisposed { get; private set; }

        private mapper Mapper { get; set; } = new mapper();


        public PardakhtChequeSHA2rePersistanceRepository(
            SQLiteAsyncConnection asyncConnection, WebContextHolder context) :
            base(asyncConnection, context)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            this.connectionAync = asyncConnection;
        }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // The flag is set before any cleanup, so a second call returns at once even if
                // base.Dispose throws.
                IsDisposed = true;
                connectionAync = null;

                // After this, both mapper properties return null.
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Both overrides return the same mapper, each viewed through the interface for its
        /// direction.
        /// </summary>
        public override IItemMapper<PardakhtChequeSHA2re, PardakhtChequeSHA2reBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }

        public override IItemMapper<PardakhtChequeSHA2reBusiness, PardakhtChequeSHA2re> MapToDatabase
        {
            get { return Mapper; }
        }

    }
}
