/*
 * Wires a private two-way mapper into the generic PersistenceRepository base, with the SQLite
 * async connection and context passed straight to the base constructor. The mapper copies Guid,
 * SanadSt, SanadNo, DateM, UserGuid and Modified between ChequeSHPardakhtBusiness and
 * ChequeSHPardakht, in whichever direction is asked. MapFromDatabase and MapToDatabase share one
 * mapper instance. Dispose acts only once, clearing the mapper before calling the base Dispose and
 * logging any exception instead of throwing it.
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
    public class ChequeSHPardakhtPersistanceRepository : PersistenceRepository<ChequeSHPardakhtBusiness, ChequeSHPardakht>, IChequeSHPardakhtRepository, IDisposable
    {
        /// <summary>
        /// Both mapping interfaces live on one class, so the same instance serves reads and writes.
        /// </summary>
        class mapper : IItemMapper<ChequeSHPardakhtBusiness, ChequeSHPardakht>, IItemMapper<ChequeSHPardakht, ChequeSHPardakhtBusiness>
        {
            public ChequeSHPardakht Map(ChequeSHPardakhtBusiness source, ChequeSHPardakht destination = null)
            {
                try
                {
                    // A null source maps to null; clearing destination affects only the local
                    // parameter, not an object the caller supplied.
                    if (source == null)
                    {
                        destination = null;
                        return null;
                    }
                    // When the caller supplies a destination, it is updated in place and returned;
                    // otherwise a new entity is made.
                    destination = destination ?? new ChequeSHPardakht();

                        destination.Guid = source.Guid;
                        destination.SanadSt = source.SanadSt;
                        destination.SanadNo = source.SanadNo;
                        destination.DateM = source.DateM;
                        destination.UserGuid = source.UserGuid;
                        destination.Modified = source.Modified;

                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown; the returned destination may then
                    // hold only the fields copied before the failure.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            /// <summary>
            /// Same six fields copied back into the business type, so a value that goes through
            /// both methods comes back unchanged.
            /// </summary>
            public ChequeSHPardakhtBusiness Map(ChequeSHPardakht source,ChequeSHPardakhtBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return null;
                    }
                    destination = destination ?? new ChequeSHPardakhtBusiness();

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

            public List<ChequeSHPardakht> MapList(
                IEnumerable<ChequeSHPardakhtBusiness> source,
                List<ChequeSHPardakht> destination = null)
            {
                // MapperUtilities does the list work with this instance as the item mapper; the
                // list element types pick the interface.
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<ChequeSHPardakhtBusiness> MapList(
                IEnumerable<ChequeSHPardakht> source,
                List<ChequeSHPardakhtBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
        public bool IsDisposed { get; private set; }

        private mapper Mapper { get; set; } = new mapper();


        public ChequeSHPardakhtPersistanceRepository(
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
                // The flag is set before cleanup, so a second Dispose returns immediately even if
                // the base call throws.
                IsDisposed = true;

                // Once disposed, MapFromDatabase and MapToDatabase return null.
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Both overrides expose the same mapper, each typed for its own direction.
        /// </summary>
        public override IItemMapper<ChequeSHPardakht, ChequeSHPardakhtBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }

        public override IItemMapper<ChequeSHPardakhtBusiness, ChequeSHPardakht> MapToDatabase
        {
            get { return Mapper; }
        }

    }
}
