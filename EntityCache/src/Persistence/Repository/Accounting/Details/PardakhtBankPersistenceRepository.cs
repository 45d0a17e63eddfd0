/*
 * Persists PardakhtBank rows through the master repository base, which reads and writes them by
 * way of the private mapper exposed as MapFromDatabase and MapToDatabase. The mapper copies the
 * same ten fields in both directions between PardakhtBankBusiness objects and stored PardakhtBank
 * rows, MasterGuid among them. Dispose drops the mapper before handing off to the base class, so
 * the mapping properties return null once the repository is disposed.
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
    internal class PardakhtBankPersistenceRepository : PersistenceMasterRepository<PardakhtBankBusiness, PardakhtBank>, IPardakhtBankRepository
    {
        /// <summary>
        /// Shared by both mapping directions; setting it to null in Dispose is what makes the
        /// mapping properties return null afterwards.
        /// </summary>
        mapper Mapper { get; set; } = new mapper();
        public PardakhtBankPersistenceRepository(SQLite.SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {

        }
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// IsDisposed is set before teardown, so a second call returns at once; an exception from
        /// base.Dispose is logged rather than thrown to the caller.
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

        public override IItemMapper<PardakhtBank, PardakhtBankBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<PardakhtBankBusiness, PardakhtBank> MapToDatabase => Mapper;

        private class mapper : IItemMapper<PardakhtBankBusiness, PardakhtBank>, IItemMapper<PardakhtBank, PardakhtBankBusiness>
        {
            /// <summary>
            /// Writes onto the destination passed in, or onto a new PardakhtBank when none is
            /// given; a null source returns null regardless of the destination.
            /// </summary>
            public PardakhtBank Map(PardakhtBankBusiness source, PardakhtBank destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new PardakhtBank();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.DateM = source.DateM;
                    destination.Description = source.Description;
                    destination.Number = source.Number;
                    destination.Price = source.Price;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.DecimalGuid = source.DecimalGuid;
                    destination.MasterGuid = source.MasterGuid;

                }
                catch (Exception exc)
                {
                    // A failure partway through is logged, and the partly copied destination is
                    // still returned.
                    ErrorLogInstance.StartLog(exc);
                }

                return destination;
            }

            /// <summary>
            /// Mirrors the map above field for field, so both field lists must change together when
            /// a column is added.
            /// </summary>
            public PardakhtBankBusiness Map(PardakhtBank source, PardakhtBankBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new PardakhtBankBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.DateM = source.DateM;
                    destination.Description = source.Description;
                    destination.Number = source.Number;
                    destination.Price = source.Price;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.DecimalGuid = source.DecimalGuid;
                    destination.MasterGuid = source.MasterGuid;

                }
                catch (Exception exc)
                {
                    ErrorLogInstance.StartLog(exc);
                }

                return destination;
            }

            public List<PardakhtBank> MapList(IEnumerable<PardakhtBankBusiness> source, List<PardakhtBank> destination = null)
            {
                // Both list overloads reuse this mapper for each element through MapperUtilities,
                // keeping single and list conversions identical.
                return MapperUtilities.MapList<PardakhtBankBusiness, PardakhtBank>(source, this, destination);
            }

            public List<PardakhtBankBusiness> MapList(IEnumerable<PardakhtBank> source, List<PardakhtBankBusiness> destination = null)
            {
                return MapperUtilities.MapList<PardakhtBank, PardakhtBankBusiness>(source, this, destination);
            }
        }
    }
}
