/*
 * Maps the detail lines of a stock count between the stored PrdAnbarGardaniDet row and its
 * business object. Querying and saving come from the PersistenceMasterRepository base, which gets
 * the nested mapper through MapFromDatabase and MapToDatabase. Each line carries MasterGuid, which
 * links it to its master record. Dispose drops the mapper and then calls the base cleanup.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;

namespace EntityCache.Persistence.Repository.Accounting
{
    /// <summary>
    /// Detail مربوط به انبارگردانی کالاها
    /// </summary>
    internal class PrdAnbarGardaniDetPersistenceRepository : PersistenceMasterRepository<PrdAnbarGardaniDetBusiness, PrdAnbarGardaniDet>, IPrdAnbargardaniDetRepository
    {
        /// <summary>
        /// One instance handles both directions. It becomes null once Dispose has run.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        public PrdAnbarGardaniDetPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }

        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Can be called more than once: after the first call it returns at once. Errors from base
        /// cleanup are logged, not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                // The flag is set first, so repeated calls return early even if base.Dispose threw
                // the first time.
                IsDisposed = true;

                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                //############################__WebErrorLog__####################################
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                //################################################################################
            }
        }


        /// <summary>
        /// Both mapping properties return the same object, so after Dispose both are null.
        /// </summary>
        public override IItemMapper<PrdAnbarGardaniDet, PrdAnbarGardaniDetBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<PrdAnbarGardaniDetBusiness, PrdAnbarGardaniDet> MapToDatabase => Mapper;

        private class mapper : IItemMapper<PrdAnbarGardaniDetBusiness, PrdAnbarGardaniDet>, IItemMapper<PrdAnbarGardaniDet, PrdAnbarGardaniDetBusiness>
        {
            /// <summary>
            /// Copies seven properties one to one. A null source yields null, and a supplied
            /// destination is filled in place instead of creating a new row.
            /// </summary>
            public PrdAnbarGardaniDet Map(PrdAnbarGardaniDetBusiness source, PrdAnbarGardaniDet destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new PrdAnbarGardaniDet();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    // MasterGuid is copied unchanged, which keeps the detail line attached to the
                    // same master record after a round trip.
                    destination.MasterGuid = source.MasterGuid;
                    destination.DptGuid = source.DptGuid;
                    destination.QtKasr = source.QtKasr;
                    destination.QtEzafe = source.QtEzafe;
                    destination.UnitPrice = source.UnitPrice;
                }
                catch (Exception ex)
                {
                    //############################__WebErrorLog__####################################
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    //################################################################################
                }

                // On an exception the error is logged and the partly filled destination is still
                // returned.
                return destination;
            }

            public PrdAnbarGardaniDetBusiness Map(PrdAnbarGardaniDet source, PrdAnbarGardaniDetBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new PrdAnbarGardaniDetBusiness();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.MasterGuid = source.MasterGuid;
                    destination.DptGuid = source.DptGuid;
                    destination.QtKasr = source.QtKasr;
                    destination.QtEzafe = source.QtEzafe;
                    destination.UnitPrice = source.UnitPrice;

                }
                catch (Exception ex)
                {
                    //############################__WebErrorLog__####################################
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    //################################################################################

                }
                return destination;
            }

            public List<PrdAnbarGardaniDet> MapList(IEnumerable<PrdAnbarGardaniDetBusiness> source, List<PrdAnbarGardaniDet> destination = null)
            {
                // Each element is mapped through this object's single-item Map.
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<PrdAnbarGardaniDetBusiness> MapList(IEnumerable<PrdAnbarGardaniDet> source, List<PrdAnbarGardaniDetBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
