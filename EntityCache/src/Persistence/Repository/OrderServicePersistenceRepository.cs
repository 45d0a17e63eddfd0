/*
 * Converts order service records between the database entity and the business object for a
 * SQLite-backed repository. The base repository receives the async connection and context, and
 * this class exposes one nested mapper for both directions through the MapFromDatabase and
 * MapToDatabase overrides. Dispose marks the instance, drops the mapper and then disposes the
 * base, logging any failure instead of throwing. The two Map methods copy the same fields, except
 * RowSum, which only flows toward the database entity.
 */
using System.Collections.Generic;
using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using EntityCache.Entities.Details;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using SQLite;

namespace EntityCache.Persistence.Repository
{
    partial class OrderServicePersistenceRepository: PersistenceMasterRepository<OrderServiceBusiness,OrderService>, IOrderServiceRepository,IDisposable
    {
        /// <summary>
        /// Holds the same connection that is handed to the base constructor, and Dispose leaves it
        /// set.
        /// </summary>
        private  SQLiteAsyncConnection connectionAync; 
        #region Mapping


        /// <summary>
        /// One mapper instance serves both mapping directions. Dispose sets it to null, so
        /// MapFromDatabase and MapToDatabase return null after disposal.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public override IItemMapper<OrderService, OrderServiceBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<OrderServiceBusiness, OrderService> MapToDatabase => Mapper;
        #endregion
        /// <summary>
        /// The base constructor runs first, so the base receives the connection and context before
        /// this field is assigned.
        /// </summary>
        public OrderServicePersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            connectionAync = asyncConnection;
        }
        /// <summary>
        /// Only Dispose sets this flag, and Dispose is the only member here that checks it.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Calling Dispose more than once is harmless. Any exception is logged and not rethrown, so
        /// callers never see a failure from disposal.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                // The flag is set before base.Dispose runs, so a second call returns early even if
                // the base disposal threw the first time.
                IsDisposed = true;
                Mapper = null;
                // The base disposal runs last, after this class has released its own mapper.
                base.Dispose();
            }
            catch (Exception ex)
            {
                // This also catches exceptions thrown by base.Dispose, so a failing base disposal
                // is only logged.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        partial class mapper : IItemMapper<OrderServiceBusiness, OrderService>, IItemMapper<OrderService, OrderServiceBusiness>
        {
            /// <summary>
            /// Each list overload hands this mapper to MapperUtilities, which chooses the matching
            /// per-item direction from the element types.
            /// </summary>
            public List<OrderService> MapList(IEnumerable<OrderServiceBusiness> source, List<OrderService> destination)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            /// <summary>
            /// Unlike Map, this overload gives the destination list no default value, so callers
            /// must pass a list or an explicit null.
            /// </summary>
            public List<OrderServiceBusiness> MapList(IEnumerable<OrderService> source, List<OrderServiceBusiness> destination)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            /// <summary>
            /// Copies each listed business field onto the entity. If a copy throws, the error is
            /// logged and the partly filled destination is returned, not null.
            /// </summary>
            public OrderService Map(OrderServiceBusiness source, OrderService destination = null)
            {
                try
                {
                    // A null source gives null even when a destination was supplied, and that
                    // destination is left unchanged.
                    if (source == null)
                        return null;
                    // A supplied destination is overwritten in place. For example, an existing
                    // entity with Quantity 5 takes the source's Quantity 2 and keeps no trace of
                    // its old value for the fields below.
                    destination = destination ?? new OrderService();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.ServiceGuid = source.ServiceGuid;
                    destination.ServiceMoeinGuid = source.ServiceMoeinGuid;
                    destination.ServiceTafsilGuid = source.ServiceTafsilGuid;
                    destination.Quantity = source.Quantity;
                    destination.Price = source.Price;
                    destination.Description = source.Description;
                    destination.Discount = source.Discount;
                    destination.Tax = source.Tax;
                    destination.VisitorPrice1 = source.VisitorPrice1;
                    destination.VisitorPrice2 = source.VisitorPrice2;
                    destination.VisitorPrice3 = source.VisitorPrice3;
                    destination.VisitorPrice4 = source.VisitorPrice4;
                    destination.Avarez = source.Avarez;
                    destination.DecimalGuid = source.DecimalGuid;
                    destination.DecimalQt = source.DecimalQt;
                    destination.DecimalPrice = source.DecimalPrice;
                    // RowSum is written only in this direction. The reverse Map never sets it, so
                    // a round trip from entity to business object gives a new business object the
                    // default RowSum.
                    destination.RowSum = source.RowSum;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                // Execution reaches this return both after a full copy and after a logged
                // exception.
                return destination;
            }

            /// <summary>
            /// This is the reverse of the Map above, copying entity fields onto the given business
            /// object or a new one, with the same null-source and error-logging behaviour.
            /// </summary>
            public OrderServiceBusiness Map(OrderService source, OrderServiceBusiness destination = null)
            {
                try
                {
                    if (source == null)
                        return null;
                    destination = destination ?? new OrderServiceBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.ServiceGuid = source.ServiceGuid;
                    destination.ServiceMoeinGuid = source.ServiceMoeinGuid;
                    destination.ServiceTafsilGuid = source.ServiceTafsilGuid;
                    destination.Quantity = source.Quantity;
                    destination.Price = source.Price;
                    destination.Description = source.Description;
                    destination.Discount = source.Discount;
                    destination.Tax = source.Tax;
                    destination.VisitorPrice1 = source.VisitorPrice1;
                    destination.VisitorPrice2 = source.VisitorPrice2;
                    destination.VisitorPrice3 = source.VisitorPrice3;
                    destination.VisitorPrice4 = source.VisitorPrice4;
                    destination.Avarez = source.Avarez;
                    destination.DecimalGuid = source.DecimalGuid;
                    destination.DecimalQt = source.DecimalQt;
                    // The copy stops here, so a reused business destination keeps whatever RowSum
                    // it already had.
                    destination.DecimalPrice = source.DecimalPrice;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
        }

    }

}
