/*
 * Persists ReceptionNaghd rows through the master repository base, converting them to and from
 * ReceptionNaghdBusiness objects with a nested mapper exposed as MapFromDatabase and
 * MapToDatabase. The mapper copies the same nine fields in both directions, MasterGuid and
 * DecimalGuid among them. The constructor keeps the SQLite connection in a field of its own
 * besides handing it to the base class. Dispose clears the mapper and then calls the base Dispose,
 * so the mapping properties return null afterwards.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository.Accounting.Details;
using EntityCache.Entities.Details;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using static PacketParser.Entities.WebErrorLog;

namespace EntityCache.Persistence.Repository.Accounting.Details
{
    internal class ReceptionNaghdPersistenceRepository : PersistenceMasterRepository<ReceptionNaghdBusiness, ReceptionNaghd>, IReceptionNaghdRepository
    {
        /// <summary>
        /// One mapper handles both directions; Dispose sets it to null, which the two mapping
        /// properties then return.
        /// </summary>
        mapper Mapper { get; set; } = new mapper();
        private SQLiteAsyncConnection connectionAync;

        public ReceptionNaghdPersistenceRepository(SQLite.SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            connectionAync = asyncConnection;
        }

        public bool IsDisposed { get; set; }
        /// <summary>
        /// IsDisposed is set before teardown, so repeated calls return at once; an exception from
        /// base.Dispose is logged and swallowed.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                IsDisposed = true;

                Mapper = null;
                base.Dispose();
            }
            catch (Exception exc)
            {
                ErrorLogInstance.StartLog(exc);
            }
        }

        public override IItemMapper<ReceptionNaghd, ReceptionNaghdBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<ReceptionNaghdBusiness, ReceptionNaghd> MapToDatabase => Mapper;
        /// <summary>
        /// Declared internal rather than private, so other code in the same assembly can create and
        /// use this mapper directly.
        /// </summary>
        internal class mapper : IItemMapper<ReceptionNaghdBusiness, ReceptionNaghd>, IItemMapper<ReceptionNaghd, ReceptionNaghdBusiness>
        {
            /// <summary>
            /// Copies onto the destination passed in, or onto a new ReceptionNaghd when none is
            /// given; a null source returns null even when a destination was supplied.
            /// </summary>
            public ReceptionNaghd Map(ReceptionNaghdBusiness source, ReceptionNaghd destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ReceptionNaghd();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.DateM = source.DateM;
                    destination.MasterGuid = source.MasterGuid;
                    destination.Description = source.Description;
                    destination.Price = source.Price;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.DecimalGuid = source.DecimalGuid;

                }
                catch (Exception exc)
                {
                    // A failure partway through is logged, and the partly filled destination is
                    // still returned to the caller.
                    ErrorLogInstance.StartLog(exc);
                }

                return destination;
            }

            /// <summary>
            /// Mirrors the map above field for field, so a column added to one list must be added
            /// to the other for round trips to keep it.
            /// </summary>
            public ReceptionNaghdBusiness Map(ReceptionNaghd source, ReceptionNaghdBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ReceptionNaghdBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.DateM = source.DateM;
                    destination.MasterGuid = source.MasterGuid;
                    destination.Description = source.Description;
                    destination.Price = source.Price;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.DecimalGuid = source.DecimalGuid;

                }
                catch (Exception exc)
                {
                    ErrorLogInstance.StartLog(exc);
                }

                return destination;
            }

            public List<ReceptionNaghd> MapList(IEnumerable<ReceptionNaghdBusiness> source, List<ReceptionNaghd> destination = null)
            {
                // Both list overloads hand this mapper to MapperUtilities, so list conversion
                // copies the same fields as a single Map call.
                return MapperUtilities.MapList<ReceptionNaghdBusiness, ReceptionNaghd>(source, this, destination);
            }

            public List<ReceptionNaghdBusiness> MapList(IEnumerable<ReceptionNaghd> source, List<ReceptionNaghdBusiness> destination = null)
            {
                return MapperUtilities.MapList<ReceptionNaghd, ReceptionNaghdBusiness>(source, this, destination);
            }
        }
    }
}
