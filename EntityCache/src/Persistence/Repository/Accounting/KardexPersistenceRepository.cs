/*
 * Reads and writes Kardex rows through a SQLite async connection, converting between the stored
 * Kardex entity and KardexBusiness with one private mapper that serves both directions.
 * LastVorodPriceAvgAsync is the only query implemented here. It builds a parameterised SQL string
 * and returns the remUnitPrice of the newest matching row. The base repository reaches the mapper
 * through MapFromDatabase and MapToDatabase, and Dispose sets it to null, so mapping works only
 * before disposal. Two interface methods throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using SQLite;
using PacketParser.Entities;
using PacketParser.Mapping;
using EntityCache.Business.Accounting;
using EntityCache.Entities.Accounting;
using EntityCache.Core.Repository.Accounting;

namespace EntityCache.Persistence.Repository.Accounting
{
    /// <summary>
    /// The constructor hands the connection and context to PersistenceNoGuidRepository, and the
    /// query below goes through the base AsyncConnection property.
    /// </summary>
    public class KardexPersistenceRepository : PersistenceNoGuidRepository<KardexBusiness, Kardex>, IKardexRepository
    {
        SQLiteAsyncConnection connectionAync;
        /// <summary>
        /// One mapper object implements both item mapper interfaces, so both mapping properties
        /// below hand out this same instance until Dispose replaces it with null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        public KardexPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            connectionAync = asyncConnection;
        }

        /// <summary>
        /// Each optional filter appends a clause with a ? placeholder and pushes its value to args
        /// in the same order, so the two must stay aligned when clauses are added. For example,
        /// with Date and depotGuid set, the SQL reads ProductGuid=? And DateM&lt;? And DepotGuid=?
        /// and args is [prdGuid, Date, depotGuid]. Guid.Empty counts as no filter for the type and
        /// the depot, but Date has no such check.
        /// </summary>
        public async Task<decimal> LastVorodPriceAvgAsync(Guid prdGuid, DateTime? Date = default, Guid? typeGuid = default, Guid? depotGuid = default)
        {
            try
            {
                if (IsDisposed)
                    throw new ObjectDisposedException(GetType().Name);

                var args = new List<object> { prdGuid };
                string arguments = "select  remUnitPrice from kardex where ProductGuid=?";

                if (Date != null)
                {
                    // The comparison is strictly less than, so a row dated exactly at Date is not
                    // counted and the result is the last price before that moment.
                    arguments += " And DateM<? ";
                    args.Add(Date.Value);
                }

                if (typeGuid != null && typeGuid != Guid.Empty)
                {
                    arguments += " And PrdTypeGuid=? ";
                    args.Add(typeGuid.Value);
                }

                if (depotGuid != null && depotGuid != Guid.Empty)
                {
                    arguments += " And DepotGuid=? ";
                    args.Add(depotGuid.Value);
                }

                // Rows are sorted newest first and only one is kept, so the scalar is the
                // remUnitPrice of the latest matching entry.
                arguments += $"  order by dateM desc LIMIT 1 ";

                // An empty result gives 0. A caller cannot tell "no history"
                // apart from a stored price of 0.
                return  await AsyncConnection.ExecuteScalarAsync<decimal>(arguments, args.ToArray());
            }
            catch (Exception ex)
            {
                // Any query error is logged and also yields 0, the same value as an empty result.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return default;
            }
        }
        /// <summary>
        /// The method is not async, so the exception is thrown at the call itself rather than
        /// stored in a returned Task.
        /// </summary>
        public Task<List<KardexBusiness>> GetLastRecordsByDateAsync(DateTime date)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// This throws synchronously, in the same way as GetLastRecordsByDateAsync.
        /// </summary>
        public Task<List<KardexBusiness>> GetAllAsync(Guid? tafsilGuid, Guid? prdGuid, Guid? groupGuid, Guid? moeinGuid, Guid? depotGuid, string description, Guid? userGuid, string serial, DateTime? date1, DateTime? date2, decimal? price1, decimal? price2)
        {
            throw new NotSupportedException();
        }
        #region IDispose
        public bool IsDisposed { get; private set; } = false;
        /// <summary>
        /// IsDisposed is set before anything is released, so a second call returns at once. Errors
        /// during disposal are logged, not thrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;
                // After this line both mapping properties return null, so any base call that maps
                // after disposal receives no mapper.
                Mapper = null;
                base.Dispose();
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        #endregion
        #region IMapper
        /// <summary>
        /// Both properties return the same mapper, each viewed through the interface for its
        /// direction.
        /// </summary>
        public override IItemMapper<Kardex, KardexBusiness> MapFromDatabase { get { return this.Mapper; } }
        public override IItemMapper<KardexBusiness, Kardex> MapToDatabase { get { return this.Mapper; } }
        private class mapper : IItemMapper<KardexBusiness, Kardex>, IItemMapper<Kardex, KardexBusiness>
        {
            /// <summary>
            /// A null source gives null even when a destination was passed in. A given destination
            /// is filled in place and returned; otherwise a new Kardex is made. If copying throws,
            /// the error is logged and the partly filled destination is returned.
            /// </summary>
            public Kardex Map(KardexBusiness source, Kardex destination = null)
            {
                try

                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new Kardex();
                    destination.Modified = source.Modified;
                    destination.ProductGuid = source.ProductGuid;
                    destination.DepotGuid = source.DepotGuid;
                    destination.DateM = source.DateM;
                    destination.Discount = source.Discount;
                    destination.Fare = source.Fare;
                    destination.VisitorPrice = source.VisitorPrice;
                    destination.Tax = source.Tax;
                    destination.SanadGuid = source.SanadGuid;
                    destination.SanadType = source.SanadType;
                    destination.DetailGuid = source.DetailGuid;
                    destination.VorodQT = source.VorodQT;
                    destination.KhorojQT = source.KhorojQT;
                    destination.UnitPrice = source.UnitPrice;
                    destination.RemQT = source.RemQT;
                    destination.UnitSood = source.UnitSood;
                    destination.TotalSood = source.TotalSood;
                    destination.RowSood = source.RowSood;
                    destination.RemUnitPrice = source.RemUnitPrice;
                    destination.RowSum = source.RowSum;
                    destination.RemTotalPrice = source.RemTotalPrice;
                    destination.HType = source.HType;
                    destination.UGuid = source.UGuid;
                    destination.Description = source.Description;
                    destination.RDescription = source.RDescription;
                    destination.ID2 = source.ID2;
                    destination.TotalHazine = source.TotalHazine;
                    destination.Serial = source.Serial;
                    destination.Avarez = source.Avarez;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
                return destination;
            }
            /// <summary>
            /// This copies the same field list as the other Map, in reverse. A field added to one
            /// side must be added to both, or it is lost on a round trip.
            /// </summary>
            public KardexBusiness Map(Kardex source, KardexBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new KardexBusiness();
                    destination.Modified = source.Modified;
                    destination.ProductGuid = source.ProductGuid;
                    destination.DepotGuid = source.DepotGuid;
                    destination.DateM = source.DateM;
                    destination.Discount = source.Discount;
                    destination.Fare = source.Fare;
                    destination.VisitorPrice = source.VisitorPrice;
                    destination.Tax = source.Tax;
                    destination.SanadGuid = source.SanadGuid;
                    destination.SanadType = source.SanadType;
                    destination.DetailGuid = source.DetailGuid;
                    destination.VorodQT = source.VorodQT;
                    destination.KhorojQT = source.KhorojQT;
                    destination.UnitPrice = source.UnitPrice;
                    destination.RemQT = source.RemQT;
                    destination.UnitSood = source.UnitSood;
                    destination.TotalSood = source.TotalSood;
                    destination.RowSood = source.RowSood;
                    destination.RemUnitPrice = source.RemUnitPrice;
                    destination.RowSum = source.RowSum;
                    destination.RemTotalPrice = source.RemTotalPrice;
                    destination.HType = source.HType;
                    destination.UGuid = source.UGuid;
                    destination.Description = source.Description;
                    destination.RDescription = source.RDescription;
                    destination.ID2 = source.ID2;
                    destination.TotalHazine = source.TotalHazine;
                    destination.Serial = source.Serial;
                    destination.Avarez = source.Avarez;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
                return destination;
            }
            /// <summary>
            /// List mapping is delegated to MapperUtilities, with this mapper passed in for each
            /// item.
            /// </summary>
            public List<Kardex> MapList(IEnumerable<KardexBusiness> source, List<Kardex> destination = null)
            {
                return MapperUtilities.MapList<KardexBusiness, Kardex>(source, this, destination);
            }
            public List<KardexBusiness> MapList(IEnumerable<Kardex> source, List<KardexBusiness> destination = null)
            {
                return MapperUtilities.MapList<Kardex, KardexBusiness>(source, this, destination);
            }
        }
        #endregion
    }
}
