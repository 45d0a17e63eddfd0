/*
 * Reads and writes order detail rows in a SQLite database and converts them to and from the
 * business type OrderDetailBusiness. The repository builds on PersistenceMasterRepository and
 * hands it a single nested mapper instance through MapFromDatabase and MapToDatabase, so the same
 * object serves both directions. LastOrderDetAsync runs a raw SQL query for one product's most
 * recent detail row and passes the result through that mapper. Dispose sets a shared IsDisposed
 * flag that the query checks, and clears the mapper. Errors in the query, Dispose and both Map
 * methods are logged through WebErrorLog instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SQLite;
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities.Details;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Persistence.Repository
{
    /// <summary>
    /// Gets its connection and context from the base class. Adds one specialised lookup and the
    /// two-way field mapping on top of the base class's generic persistence.
    /// </summary>
    internal class OrderDetailPersistenceRepository : PersistenceMasterRepository<OrderDetailBusiness, OrderDetail>, IOrderDetailRepository
    {
        /// <summary>
        /// Holds the one mapper instance that both mapping properties return. It is set to null on
        /// Dispose, so after disposal both properties return null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public OrderDetailPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }

        /// <summary>
        /// Returns the detail line of the most recent order, by Order.Date, that contains the given
        /// product and has the given document type. It returns null when no row matches or when
        /// anything fails.
        /// </summary>
        public async Task<OrderDetailBusiness> LastOrderDetAsync(Guid prdGuid, Document OrderType, Guid? typeGuid = null, Guid? tafsilGuid = null)
        {
            try
            {

                // This throw sits inside the try, so a call on a disposed repository is logged by
                // the catch below and the caller receives null, not an exception.
                if (IsDisposed)
                    throw new ObjectDisposedException(GetType().Name);

                // Joins each detail to its parent order through MasterGuid = Order.Guid. The
                // Document value is written as its integer so it can be compared with the
                // FactorType column.
                var query = "select  [OrderDetail].* from" +
                    "[OrderDetail] inner join [Order] on  [OrderDetail].MasterGuid=[Order].Guid where" +
                    string.Format("[OrderDetail].ProductGuid='{0}'  and [Order].FactorType={1}", prdGuid, (int)OrderType);
                // A null typeGuid and Guid.Empty are handled alike: for example, passing
                // Guid.Empty adds no TypeGuid clause, so the search covers every type of the
                // product. The tafsilGuid filter below follows the same rule.
                if (typeGuid != null && typeGuid != Guid.Empty)
                    query += string.Format(" and  [OrderDetail].TypeGuid = '{0}'", typeGuid);
                if (tafsilGuid != null && tafsilGuid != Guid.Empty)
                    query += string.Format(" and  [Order].TafsilGuid = '{0}'", tafsilGuid);
                // Sorting by order date in descending order with LIMIT 1 keeps only the newest
                // matching detail. Ties on the same date are not broken by any other column.
                query += "  order by [Order].Date desc" +
                    "	LIMIT 1 ";

                // The mapper is read into a local before the await. If Dispose runs while the
                // query is pending and clears Mapper, this call still maps with the instance it
                // already holds.
                var mapFromDatabase = MapFromDatabase;
                var f = await AsyncConnection.QueryAsync<OrderDetail>(query);

                // FirstOrDefault yields null on an empty result, and the mapper returns null for a
                // null source, so "no match" comes back as null without a separate check.
                return mapFromDatabase.Map(f.FirstOrDefault(), null);
            }
            catch (Exception ex)
            {
                // Any failure, including the disposed case above, is logged here and turned into a
                // null result. Callers cannot tell a failure from an empty result.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        /// <summary>
        /// Set only by Dispose. It guards LastOrderDetAsync and makes a second Dispose call do
        /// nothing.
        /// </summary>
        public bool IsDisposed { get; private set; }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // The flag is set before any cleanup, so a repeated or re-entrant call returns
                // early even if the steps below throw.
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
        /// Both properties return the same object, typed as each of its two interface views. Each
        /// returns null once the repository is disposed.
        /// </summary>
        public override IItemMapper<OrderDetail, OrderDetailBusiness> MapFromDatabase { get { return Mapper; } }
        public override IItemMapper<OrderDetailBusiness, OrderDetail> MapToDatabase { get { return Mapper; } }

        /// <summary>
        /// Implements both mapping directions in one class. A caller picks the direction through
        /// the overload of Map or MapList that matches the source type.
        /// </summary>
        private class mapper : IItemMapper<OrderDetailBusiness, OrderDetail>, IItemMapper<OrderDetail, OrderDetailBusiness>
        {
            /// <summary>
            /// Copies a business object onto a database entity. It fills the supplied destination
            /// when one is given, so an existing tracked entity can be updated in place.
            /// </summary>
            public OrderDetail Map(OrderDetailBusiness source, OrderDetail destination = null)
            {
                // Records how far the copy got. The catch block logs it, so the log shows which
                // group of assignments failed.
                int rowNumber = 0;
                try
                {
                    rowNumber = 1;
                    // A null source always yields null, even when a destination was passed in, and
                    // the caller's destination object is left untouched.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    rowNumber = 2;
                    destination = destination ?? new OrderDetail();
                    destination.Guid = source.Guid;
                    rowNumber = 3;
                    destination.Modified = source.Modified;
                    rowNumber = 4;
                    destination.ChangeInPrice = source.ChangeInPrice;
                    rowNumber = 5;
                    destination.ChangeInDiscount = source.ChangeInDiscount;
                    rowNumber = 6;
                    destination.ChangeInVisitorPrice1 = source.ChangeInVisitorPrice1;
                    destination.ChangeInVisitorPrice2 = source.ChangeInVisitorPrice2;
                    destination.ChangeInVisitorPrice3 = source.ChangeInVisitorPrice3;
                    destination.ChangeInVisitorPrice4 = source.ChangeInVisitorPrice4;
                    rowNumber = 7;
                    destination.ProductGuid = source.ProductGuid;
                    destination.Quantity = source.Quantity;
                    rowNumber = 8;
                    destination.Price = source.Price;
                    destination.Price2 = source.Price2;
                    rowNumber = 9;
                    destination.DepotGuid = source.DepotGuid;
                    destination.Description = source.Description;
                    rowNumber = 10;
                    destination.Discount = source.Discount;
                    destination.VGuid = source.VGuid;
                    rowNumber = 11;
                    destination.V2Qt = source.V2Qt;
                    rowNumber = 12;
                    destination.TypeGuid = source.TypeGuid;
                    rowNumber = 13;
                    destination.Serial = source.Serial;
                    destination.VisitorPrice1 = source.VisitorPrice1;
                    destination.VisitorPrice2 = source.VisitorPrice2;
                    rowNumber = 14;
                    destination.VisitorPrice3 = source.VisitorPrice3;
                    destination.VisitorPrice4 = source.VisitorPrice4;
                    rowNumber = 15;
                    destination.TotalVisitorPrice = source.TotalVisitorPrice;
                    destination.TotalHazinePrice = source.TotalHazinePrice;
                    rowNumber = 16;
                    destination.Tax = source.Tax;
                    destination.Avarez = source.Avarez;
                    rowNumber = 17;
                    destination.RowSum = source.RowSum;
                    rowNumber = 18;
                    destination.V2Price = source.V2Price;
                    rowNumber = 19;
                    destination.Hazine1Price = source.Hazine1Price;
                    rowNumber = 20;
                    destination.Hazine2Price = source.Hazine2Price;
                    rowNumber = 21;
                    destination.Hazine3Price = source.Hazine3Price;
                    rowNumber = 22;
                    destination.Hazine4Price = source.Hazine4Price;
                    rowNumber = 23;
                    destination.Hazine5Price = source.Hazine5Price;
                    rowNumber = 24;
                    destination.DecimalGuid = source.DecimalGuid;
                    rowNumber = 25;
                    destination.DecimalQt = source.DecimalQt;
                    rowNumber = 26;
                    destination.DecimalPrice = source.DecimalPrice;
                    rowNumber = 27;
                    destination.DecimalName = source.DecimalName;
                    rowNumber = 28;
                    destination.DecimalSum = source.DecimalSum;
                    rowNumber = 29;
                    destination.PriceType = source.PriceType;
                    rowNumber = 30;
                    destination.OrderDetState = source.OrderDetState;
                    destination.ProductName = source.ProductName;

                    rowNumber = 31;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $" The Error Line IS :{rowNumber}");
                }
                // On an exception, this returns the partly filled destination rather than null.
                // Fields after the failing assignment keep their earlier values.
                return destination;
            }

            /// <summary>
            /// Copies a database entity onto a business object, creating a new one when no
            /// destination is supplied. A null source returns null, as in the other direction.
            /// </summary>
            public OrderDetailBusiness Map(OrderDetail source, OrderDetailBusiness destination = null)
            {
                int rowNumber = 0;

                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    rowNumber = 1;
                    destination = destination ?? new OrderDetailBusiness();
                    rowNumber = 2;
                    destination.Guid = source.Guid;
                    rowNumber = 3;
                    destination.Modified = source.Modified;
                    rowNumber = 4;
                    destination.ChangeInPrice = source.ChangeInPrice;
                    rowNumber = 5;
                    destination.ChangeInDiscount = source.ChangeInDiscount;
                    rowNumber = 6;
                    destination.ChangeInVisitorPrice1 = source.ChangeInVisitorPrice1;
                    rowNumber = 7;
                    destination.ChangeInVisitorPrice2 = source.ChangeInVisitorPrice2;
                    rowNumber = 8;
                    destination.ChangeInVisitorPrice3 = source.ChangeInVisitorPrice3;
                    rowNumber = 9;
                    destination.ChangeInVisitorPrice4 = source.ChangeInVisitorPrice4;
                    rowNumber = 10;
                    destination.ProductGuid = source.ProductGuid;
                    rowNumber = 11;
                    destination.Quantity = source.Quantity;
                    rowNumber = 12;
                    destination.Price = source.Price;
                    rowNumber = 13;
                    destination.Price2 = source.Price2;
                    rowNumber = 14;
                    destination.DepotGuid = source.DepotGuid;
                    rowNumber = 15;
                    destination.Description = source.Description;
                    rowNumber = 16;
                    destination.Discount = source.Discount;
                    rowNumber = 17;
                    destination.VGuid = source.VGuid;
                    rowNumber = 18;
                    destination.V2Qt = source.V2Qt;
                    rowNumber = 19;
                    destination.TypeGuid = source.TypeGuid;
                    rowNumber = 20;
                    destination.Serial = source.Serial;
                    rowNumber = 21;
                    destination.VisitorPrice1 = source.VisitorPrice1;
                    rowNumber = 22;
                    destination.VisitorPrice2 = source.VisitorPrice2;
                    rowNumber = 23;
                    destination.VisitorPrice3 = source.VisitorPrice3;
                    rowNumber = 24;
                    destination.VisitorPrice4 = source.VisitorPrice4;
                    rowNumber = 25;
                    destination.TotalHazinePrice = source.TotalHazinePrice;
                    rowNumber = 26;
                    destination.Tax = source.Tax;
                    rowNumber = 27;
                    destination.Avarez = source.Avarez;
                    rowNumber = 28;
                    destination.V2Price = source.V2Price;
                    rowNumber = 30;
                    destination.Hazine1Price = source.Hazine1Price;
                    rowNumber = 31;
                    destination.Hazine2Price = source.Hazine2Price;
                    rowNumber = 32;
                    destination.Hazine3Price = source.Hazine3Price;
                    rowNumber = 33;
                    destination.Hazine4Price = source.Hazine4Price;
                    rowNumber = 34;
                    destination.Hazine5Price = source.Hazine5Price;
                    rowNumber = 35;
                    destination.DecimalGuid = source.DecimalGuid;
                    rowNumber = 36;
                    destination.DecimalQt = source.DecimalQt;
                    rowNumber = 37;
                    destination.DecimalPrice = source.DecimalPrice;
                    rowNumber = 38;
                    destination.PriceType = source.PriceType;
                    rowNumber = 39;
                    destination.OrderDetState = source.OrderDetState;
                    rowNumber = 40;
                    // The quantities are passed through this business method rather than only
                    // assigned, so any logic it applies to Quantity and V2Qt runs during mapping.
                    destination.SetQtAndQt2FromMapper(source.Quantity, source.V2Qt);
                    rowNumber = 41;
                    // These fields are assigned again after SetQtAndQt2FromMapper. Whatever that
                    // call does to prices, discounts and change flags, the final values are the
                    // ones stored in the source row.
                    destination.Price = source.Price;
                    rowNumber = 42;
                    destination.Discount = source.Discount;
                    rowNumber = 43;
                    destination.VisitorPrice1 = source.VisitorPrice1;
                    rowNumber = 44;
                    destination.VisitorPrice2 = source.VisitorPrice2;
                    rowNumber = 45;
                    destination.VisitorPrice3 = source.VisitorPrice3;
                    rowNumber = 46;
                    destination.VisitorPrice4 = source.VisitorPrice4;
                    rowNumber = 47;
                    destination.ChangeInDiscount = source.ChangeInDiscount;
                    rowNumber = 48;
                    destination.ChangeInPrice = source.ChangeInPrice;
                    rowNumber = 49;
                    destination.ChangeInVisitorPrice1 = source.ChangeInVisitorPrice1;
                    rowNumber = 50;
                    destination.ChangeInVisitorPrice2 = source.ChangeInVisitorPrice2;
                    rowNumber = 51;
                    destination.ChangeInVisitorPrice3 = source.ChangeInVisitorPrice3;
                    rowNumber = 52;
                    destination.ChangeInVisitorPrice4 = source.ChangeInVisitorPrice4;
                    destination.ProductName = source.ProductName;
                    rowNumber = 53;
                }
                catch (Exception ex)
                {
                    // As in the other direction, the exception is logged with the progress marker,
                    // and the partly filled destination is returned below.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $" The Error Line IS : {rowNumber} ");

                }
                return destination;
            }

            /// <summary>
            /// Both list overloads delegate to MapperUtilities.MapList and pass this mapper as the
            /// per-item converter. The optional destination list is forwarded unchanged.
            /// </summary>
            public List<OrderDetail> MapList(IEnumerable<OrderDetailBusiness> source, List<OrderDetail> destination = null)
            {
                return MapperUtilities.MapList<OrderDetailBusiness, OrderDetail>(source, this, destination);
            }

            public List<OrderDetailBusiness> MapList(IEnumerable<OrderDetail> source, List<OrderDetailBusiness> destination = null)
            {
                return MapperUtilities.MapList<OrderDetail, OrderDetailBusiness>(source, this, destination);
            }
        }

    }

}
