/*
 * Maps fare order credit records between FareOrderCreditBusiness and the stored FareOrderCredit
 * row, and leaves the storage work to the PersistenceRepository base. One nested mapper instance
 * serves both MapToDatabase and MapFromDatabase. The two directions differ: writing copies nine
 * fields, including TafsilName, TafsilCode and MoeinName, while reading copies six. Dispose marks
 * the repository disposed and clears the mapper before disposing the base, and logs any error
 * instead of throwing.
 */
using EntityCache.Core.Repository;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using PacketParser.Mapping;
using PacketParser.Entities;
using SQLite;
using System;
using System.Collections.Generic;

namespace EntityCache.Persistence.Repository.Accounting
{
    /// <summary>
    /// Repository for fare order credits. The class is internal, so code outside this assembly can
    /// only reach it through IFareOrderCreditRepository.
    /// </summary>
    class FareOrderCreditPersistanceRepository : PersistenceRepository<FareOrderCreditBusiness, FareOrderCredit>, IFareOrderCreditRepository
    {
      

        public FareOrderCreditPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {

        }
        /// <summary>
        /// One shared instance handles both directions; it is set to null in Dispose, so both
        /// mapping properties return null afterwards.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                // The flag is set before base.Dispose, so a repeated call returns here even if the
                // first call failed and was logged.
                if (IsDisposed)
                    return;
                IsDisposed = true;

                Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                // Errors during disposal are logged and swallowed; the caller sees a normal
                // return.
                WebErrorLog.ErrorLogInstance.StartLog(ex,
                     "",
                     "Dispose",
                     @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Persistence\Repository\Accounting\FareOrderCreditPersistanceRepository.cs",
                     26);
            }
        }
        public override IItemMapper<FareOrderCredit, FareOrderCreditBusiness> MapFromDatabase
        {
            get
            {
                return Mapper;
            }
        }
        public override IItemMapper<FareOrderCreditBusiness, FareOrderCredit> MapToDatabase
        {
            get
            {
                return Mapper;
            }
        }

        /// <summary>
        /// Neither Map overload reads any state of its own, so calls share nothing beyond their
        /// arguments.
        /// </summary>
        class mapper : IItemMapper<FareOrderCreditBusiness, FareOrderCredit>, IItemMapper<FareOrderCredit, FareOrderCreditBusiness>
        {
            public FareOrderCredit Map(FareOrderCreditBusiness source, FareOrderCredit destination = null)
            {
                try
                {
                    // A null source gives null even when a destination object was supplied.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // A supplied destination is overwritten in place; without one, a new row
                    // object is created.
                    destination = destination ?? new FareOrderCredit();

                    // Nine fields go into the stored row, with Guid and Modified copied alongside
                    // the data fields.
                    destination.Guid = source.Guid;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.Status = source.Status;
                    destination.ViewOrder = source.ViewOrder;
                    destination.TafsilName = source.TafsilName;
                    destination.TafsilCode = source.TafsilCode;
                    destination.MoeinName = source.MoeinName;
                    destination.Modified = source.Modified;
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex,
                     "",
                     "Map",
                     @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Persistence\Repository\Accounting\FareOrderCreditPersistanceRepository.cs",
                     58);
                }
                return destination;
            }

            public FareOrderCreditBusiness Map(FareOrderCredit source, FareOrderCreditBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new FareOrderCreditBusiness();

                    // The stored TafsilName, TafsilCode and MoeinName are not read here, so this
                    // mapper does not carry them into the business object.
                    destination.Guid = source.Guid;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.Status = source.Status;
                    destination.ViewOrder = source.ViewOrder;
                    destination.Modified = source.Modified;
                }
                catch (Exception ex)
                {

                    // On failure the error is logged and the partly filled destination is returned
                    // instead of null.
                    WebErrorLog.ErrorLogInstance.StartLog(ex,
                     "",
                     "Map",
                     @"D:\Projects\IXRIVAN\WebService_Team\WebService\SharedEntityCache\Persistence\Repository\Accounting\FareOrderCreditPersistanceRepository.cs",
                     85);
                }
                return destination;
            }

            public List<FareOrderCredit> MapList(IEnumerable<FareOrderCreditBusiness> source, List<FareOrderCredit> destination = null)
            {
                // Delegates to the shared MapList extension, passing this mapper and the optional
                // target list.
                return source.MapList(this, destination);
            }

            public List<FareOrderCreditBusiness> MapList(IEnumerable<FareOrderCredit> source, List<FareOrderCreditBusiness> destination = null)
            {
                return source.MapList(this, destination);
            }
        }
    }
}
