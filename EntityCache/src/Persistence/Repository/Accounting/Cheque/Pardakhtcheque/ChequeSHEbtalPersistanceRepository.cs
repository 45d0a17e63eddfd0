/*
 * Connects a private two-way mapper to the generic PersistenceRepository base, which gets the
 * SQLite async connection and context from the constructor. The mapper moves four fields, Guid,
 * DateM, UserGuid and Modified, between ChequeSHEbtalBusiness and ChequeSHEbtal. The same mapper
 * object backs MapFromDatabase and MapToDatabase. Dispose does its work only on the first call: it
 * sets the flag, releases the mapper, then hands off to the base Dispose, logging rather than
 * rethrowing failures.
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
    public class ChequeSHEbtalPersistanceRepository : PersistenceRepository<ChequeSHEbtalBusiness, ChequeSHEbtal>, IChequeSHEbtalRepository, IDisposable
    {
        /// <summary>
        /// One class implements both directions, so the repository needs only a single mapper
        /// object.
        /// </summary>
        class mapper : IItemMapper<ChequeSHEbtalBusiness, ChequeSHEbtal>, IItemMapper<ChequeSHEbtal, ChequeSHEbtalBusiness>
        {
            public ChequeSHEbtal Map(ChequeSHEbtalBusiness source, ChequeSHEbtal destination = null)
            {
                try
                {
                    // For a null source the result is null; the assignment only touches the local
                    // parameter, so a destination the caller passed in keeps its values.
                    if (source == null)
                    {
                        destination = null;
                        return null;
                    }
                    // A caller-supplied destination is overwritten field by field; otherwise a
                    // fresh entity is created.
                    destination = destination ?? new ChequeSHEbtal();

                        destination.Guid = source.Guid;
                        destination.DateM = source.DateM;
                        destination.UserGuid = source.UserGuid;
                        destination.Modified = source.Modified;

                }
                catch (Exception ex)
                {
                    // A failure is logged and swallowed, and the method still returns destination,
                    // which may be partly filled.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            /// <summary>
            /// Reverse direction, copying the same four fields into the business object.
            /// </summary>
            public ChequeSHEbtalBusiness Map(ChequeSHEbtal source,ChequeSHEbtalBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return null;
                    }
                    destination = destination ?? new ChequeSHEbtalBusiness();

                        destination.Guid = source.Guid;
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

            public List<ChequeSHEbtal> MapList(
                IEnumerable<ChequeSHEbtalBusiness> source,
                List<ChequeSHEbtal> destination = null)
            {
                // Delegates to MapperUtilities with this mapper used for each item.
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<ChequeSHEbtalBusiness> MapList(
                IEnumerable<ChequeSHEbtal> source,
                List<ChequeSHEbtalBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
        /// <summary>
        /// Dispose checks this flag and skips all cleanup when it is already true; the setter is
        /// public.
        /// </summary>
        public bool IsDisposed { get; set; }

        private mapper Mapper { get; set; } = new mapper();


        public ChequeSHEbtalPersistanceRepository(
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
                // Setting the flag first means a repeated call returns early even if base.Dispose
                // throws.
                IsDisposed = true;

                // From here on, both mapper properties return null.
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Both properties hand out the one mapper object, typed for the required direction.
        /// </summary>
        public override IItemMapper<ChequeSHEbtal, ChequeSHEbtalBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }

        public override IItemMapper<ChequeSHEbtalBusiness, ChequeSHEbtal> MapToDatabase
        {
            get { return Mapper; }
        }

    }
}
