/*
 * Plugs a private two-way mapper into the generic PersistenceRepository base, which receives the
 * SQLite async connection and context from the constructor. The mapper copies Guid, SanadSt,
 * SanadNo, DateM, UserGuid and Modified between ChequeSHBargashtBussiness and ChequeSHBargasht in
 * either direction. One mapper instance serves both MapFromDatabase and MapToDatabase. Dispose
 * runs its cleanup once: it marks the repository disposed, drops the mapper, then calls the base
 * Dispose, logging any exception instead of rethrowing it.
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
    public class ChequeSHBargashtPersistanceRepository : PersistenceRepository<ChequeSHBargashtBussiness, ChequeSHBargasht>, IChequeSHBargashtRepository, IDisposable
    {
        /// <summary>
        /// Implements both mapping directions in one class, so a single instance can be handed out
        /// for reading and for writing.
        /// </summary>
        class mapper : IItemMapper<ChequeSHBargashtBussiness, ChequeSHBargasht>, IItemMapper<ChequeSHBargasht, ChequeSHBargashtBussiness>
        {
            public ChequeSHBargasht Map(ChequeSHBargashtBussiness source, ChequeSHBargasht destination = null)
            {
                try
                {
                    // A null source yields null; setting destination here only changes the local
                    // parameter, so an object the caller passed in is not cleared.
                    if (source == null)
                    {
                        destination = null;
                        return null;
                    }
                    // A destination supplied by the caller is filled in place and returned;
                    // otherwise a new entity is created.
                    destination = destination ?? new ChequeSHBargasht();

                        destination.Guid = source.Guid;
                        destination.SanadSt = source.SanadSt;
                        destination.SanadNo = source.SanadNo;
                        destination.DateM = source.DateM;
                        destination.UserGuid = source.UserGuid;
                        destination.Modified = source.Modified;

                }
                catch (Exception ex)
                {
                    // Exceptions are logged, not rethrown, so the caller receives whatever
                    // destination holds at that point, possibly with only some fields copied.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            /// <summary>
            /// Mirror of the method above, copying the same six fields back into the business type,
            /// so a round trip leaves them unchanged.
            /// </summary>
            public ChequeSHBargashtBussiness Map(ChequeSHBargasht source,ChequeSHBargashtBussiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return null;
                    }
                    destination = destination ?? new ChequeSHBargashtBussiness();

                        destination.Guid = source.Guid;
                        destination.SanadSt = source.SanadSt;
                        destination.SanadNo = source.SanadNo;
                        destination.DateM = source.DateM;
                        destination.UserGuid = source.UserGuid;
                        destination.Modified = source.Modified;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            public List<ChequeSHBargasht> MapList(
                IEnumerable<ChequeSHBargashtBussiness> source,
                List<ChequeSHBargasht> destination = null)
            {
                // Delegates to MapperUtilities with this instance as the per-item mapper; the
                // element types select which of the two interfaces applies.
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<ChequeSHBargashtBussiness> MapList(
                IEnumerable<ChequeSHBargasht> source,
                List<ChequeSHBargashtBussiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
        public bool IsDisposed { get; private set; }

        private mapper Mapper { get; set; } = new mapper();


        public ChequeSHBargashtPersistanceRepository(
            SQLiteAsyncConnection asyncConnection, WebContextHolder context) :
            base(asyncConnection, context)
        {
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

                // After disposal, MapFromDatabase and MapToDatabase return null.
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Both overrides return the same mapper object, each seen through the interface for its
        /// own direction.
        /// </summary>
        public override IItemMapper<ChequeSHBargasht, ChequeSHBargashtBussiness> MapFromDatabase
        {
            get { return Mapper; }
        }

        public override IItemMapper<ChequeSHBargashtBussiness, ChequeSHBargasht> MapToDatabase
        {
            get { return Mapper; }
        }

    }
}
