/*
 * Reads and writes ChequeMBargasht rows through the SQLite-backed PersistenceRepository base,
 * which converts records in both directions with one nested mapper. The base obtains that
 * converter from MapFromDatabase when loading rows and from MapToDatabase when saving business
 * objects. Both properties return the same instance held in Mapper. Dispose clears that instance,
 * so both properties return null afterwards, and then passes the remaining cleanup to the base.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities;
using EntityCache.Business.Accounting.Cheque.Receptioncheque;
using EntityCache.Core.Repository.Accounting.Cheque.Receptioncheque;
using EntityCache.Core;
using SQLite;
using PacketParser.Mapping;
using EntityCache.Entities.Accounting.Cheque.Receptioncheque;

namespace EntityCache.Persistence.Repository.Accounting.Cheque.Receptioncheque
{
    public class ChequeMBargashtPersistanceRepository : PersistenceRepository<ChequeMBargashtBusiness, ChequeMBargasht>, IChequeMBargashtRepository
    {
        /// <summary>
        /// One instance serves both mapping directions; it has no fields, so sharing it across
        /// calls carries no state between them.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        /// <summary>
        /// Connection and context go straight to the base class; this repository keeps no copy of
        /// either.
        /// </summary>
        public ChequeMBargashtPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }

        /// <summary>
        /// Set once by Dispose and never reset; it makes a second Dispose call return without doing
        /// anything.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Any exception raised during cleanup, including one from base.Dispose, is logged here
        /// rather than thrown to the caller.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                // The flag is raised before the base cleanup, so if base.Dispose throws, a later
                // call still returns early and does not retry it.
                IsDisposed = true;
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Both overrides return the same object, with no cast needed, because the nested class
        /// implements both generic IItemMapper interfaces.
        /// </summary>
        public override IItemMapper<ChequeMBargasht, ChequeMBargashtBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }

        public override IItemMapper<ChequeMBargashtBusiness, ChequeMBargasht> MapToDatabase
        {
            get { return Mapper; }
        }

        private class mapper : IItemMapper<ChequeMBargashtBusiness, ChequeMBargasht>, IItemMapper<ChequeMBargasht, ChequeMBargashtBusiness>
        {
            /// <summary>
            /// Fills destination with nine fields from the business object, reusing a supplied
            /// instance or creating a new one. A null source yields null even when a destination
            /// was passed in. If a property access throws, the error is logged and the partly
            /// filled destination is returned instead of an exception.
            /// </summary>
            public ChequeMBargasht Map(ChequeMBargashtBusiness source, ChequeMBargasht destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ChequeMBargasht();

                    destination.GuidCheque = source.GuidCheque;
                    destination.DateM = source.DateM;
                    destination.UserGuid = source.UserGuid;
                    destination.SanadNO = source.SanadNO;
                    destination.BeforeSt = source.BeforeSt;
                    destination.SanadSt = source.SanadSt;
                    destination.Guid = source.Guid;
                    destination.DateSabt = source.DateSabt;
                    destination.Modified = source.Modified;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Mirrors the method above, copying the same nine fields from a row into a business
            /// object; a field added to only one of the two lists is lost on a round trip.
            /// </summary>
            public ChequeMBargashtBusiness Map(ChequeMBargasht source, ChequeMBargashtBusiness destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ChequeMBargashtBusiness();

                    destination.GuidCheque = source.GuidCheque;
                    destination.DateM = source.DateM;
                    destination.UserGuid = source.UserGuid;
                    destination.SanadNO = source.SanadNO;
                    destination.BeforeSt = source.BeforeSt;
                    destination.SanadSt = source.SanadSt;
                    destination.Guid = source.Guid;
                    destination.DateSabt = source.DateSabt;
                    destination.Modified = source.Modified;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public List<ChequeMBargasht> MapList(IEnumerable<ChequeMBargashtBusiness> source, List<ChequeMBargasht> destination = null)
            {
                // MapperUtilities applies this object's Map to each element; null sources and an
                // existing destination list are handled there.
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<ChequeMBargashtBusiness> MapList(IEnumerable<ChequeMBargasht> source, List<ChequeMBargashtBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
