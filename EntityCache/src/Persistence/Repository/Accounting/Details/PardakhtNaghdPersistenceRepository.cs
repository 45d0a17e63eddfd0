/*
 * Persists PardakhtNaghd rows through the master repository base, which converts them to and from
 * PardakhtNaghdBusiness objects with the private mapper exposed as MapFromDatabase and
 * MapToDatabase. The business-to-row map copies eight fields, including MasterGuid and
 * ShortDescription, and the row-to-business map copies seven. Dispose clears the mapper and then
 * calls the base Dispose, so the mapping properties return null afterwards.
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
    internal class PardakhtNaghdPersistenceRepository : PersistenceMasterRepository<PardakhtNaghdBusiness, PardakhtNaghd>, IPardakhtNaghdRepository
    {
        /// <summary>
        /// One instance handles both directions; Dispose sets it to null, which the two mapping
        /// properties then return.
        /// </summary>
        mapper Mapper { get; set; } = new mapper();
        public PardakhtNaghdPersistenceRepository(SQLite.SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {

        }
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// A second call returns early because IsDisposed is set first; an exception from
        /// base.Dispose is logged and not rethrown.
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

        public override IItemMapper<PardakhtNaghd, PardakhtNaghdBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<PardakhtNaghdBusiness, PardakhtNaghd> MapToDatabase => Mapper;

        private class mapper : IItemMapper<PardakhtNaghdBusiness, PardakhtNaghd>, IItemMapper<PardakhtNaghd, PardakhtNaghdBusiness>
        {
            /// <summary>
            /// Fills the destination passed in, or a new PardakhtNaghd when none is given; a null
            /// source returns null even when a destination was supplied.
            /// </summary>
            public PardakhtNaghd Map(PardakhtNaghdBusiness source, PardakhtNaghd destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new PardakhtNaghd();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Description = source.Description;
                    destination.Price = source.Price;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.MasterGuid = source.MasterGuid;
                    destination.ShortDescription = source.ShortDescription;

                }
                catch (Exception exc)
                {
                    // A setter failure is logged, and whatever was copied before it is still
                    // returned.
                    ErrorLogInstance.StartLog(exc);
                }

                return destination;
            }

            /// <summary>
            /// Fills a PardakhtNaghdBusiness from a stored row with the same null and reuse rules
            /// as the map above.
            /// </summary>
            public PardakhtNaghdBusiness Map(PardakhtNaghd source, PardakhtNaghdBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new PardakhtNaghdBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Description = source.Description;
                    destination.Price = source.Price;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.MasterGuid = source.MasterGuid;

                }
                catch (Exception exc)
                {
                    ErrorLogInstance.StartLog(exc);
                }

                return destination;
            }

            public List<PardakhtNaghd> MapList(IEnumerable<PardakhtNaghdBusiness> source, List<PardakhtNaghd> destination = null)
            {
                // The list overloads pass this mapper to MapperUtilities, so each element goes
                // through the same field copying as a single Map call.
                return MapperUtilities.MapList<PardakhtNaghdBusiness, PardakhtNaghd>(source, this, destination);
            }

            public List<PardakhtNaghdBusiness> MapList(IEnumerable<PardakhtNaghd> source, List<PardakhtNaghdBusiness> destination = null)
            {
                return MapperUtilities.MapList<PardakhtNaghd, PardakhtNaghdBusiness>(source, this, destination);
            }
        }
    }
}
