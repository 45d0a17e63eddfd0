/*
 * Persists RasGiri master records and computes price-weighted day averages over their RasGiriDet
 * detail lines. CalCulateRas and CalcTotalSood both weight each detail's day offset from CalDateS
 * by its Price. CalCulateRas measures offsets from a given date and returns the average.
 * CalcTotalSood measures offsets from the current time, truncates the average to whole days and
 * scales it by the total price and a percent. Each calculation logs any exception and returns 0,
 * including the ObjectDisposedException raised after Dispose, so a zero result can also mean
 * failure. Storage goes through the base class with a private two-way mapper covering all record
 * fields.
 */
namespace EntityCache.Persistence.Repository
{
    using PacketParser.Entities;
    using PacketParser.Mapping;
    using SQLite;
    using System;
    using EntityCache.Core.Repository;
    using EntityCache.Entities;
    using EntityCache.Business;
    using System.Collections.Generic;


    public class RasGiriPersistanceRepository : PersistenceRepository<RasGiriBusiness, RasGiri>, IRasGiriRepository
    {
        SQLiteAsyncConnection connectionAync;
        private mapper Mapper { get; set; } = new mapper();
        public RasGiriPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            connectionAync = asyncConnection;
        }
        /// <summary>
        /// محاسبه میانگین موزون روز به روز در فاکتور
        /// لیست آیتم ها، تاریخ را به عنوان ورودی می گیرد
        /// </summary>
        public decimal CalCulateRas(List<RasGiriDetBusiness> lst, DateTime _date)
        {
            try
            {
                // Thrown inside the try, so a disposed repository makes this method log the
                // exception and return 0 rather than throw.
                if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
                // _va accumulates Price times day offset and _tm accumulates Price; their ratio is
                // the price-weighted average offset in days.
                decimal _va = 0;
                decimal _tm = 0;
                if (lst == null || lst.Count == 0)
                    return 0;

                // Example: a Price 100 item dated 10 days after _date and a Price 300 item dated 2
                // days after give _va = 1000 + 600 = 1600 and _tm = 400, so the result is 4.
                foreach (RasGiriDetBusiness item in lst)
                {
                    _va += item.Price * CalDateS(item.DateM, _date);
                    _tm += item.Price;
                }
                // Prices that sum to zero, such as 50 and -50, return 0 instead of dividing by
                // zero. A decimal overflow in either sum is caught below and also returns 0.
                if (_tm == 0)
                    return 0;
                else
                    return _va / _tm;
            }
            catch (Exception x)
            {
                WebErrorLog.ErrorLogInstance.StartLog(x);
                return 0;
            }
        }
        /// <summary>
        /// اختلاف روز بین دو تاریخ
        /// </summary>
        public int CalDateS(DateTime d, DateTime Date)
        {
            try
            {
                // Both dates are cut to midnight, so the time of day never changes the result. The
                // result is positive when d is later than Date and negative when it is earlier;
                // for example, d three days before Date gives -3.
                if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
                DateTime _x = d.Date;
                TimeSpan _ts = _x.Subtract(Date.Date);
                return _ts.Days;
            }
            catch (Exception x)
            {
                WebErrorLog.ErrorLogInstance.StartLog(x);
                return 0;
            }
        }

        public decimal CalcTotalSood(List<RasGiriDetBusiness> arr, double Percent)
        {
            try
            {
                if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
                decimal _va = 0;
                decimal _tm = 0;
                int _tmRec = 0;
                int _totRas = 0;
                if (arr == null || arr.Count == 0)
                    return 0;

                foreach (RasGiriDetBusiness item in arr)
                {
                    // Offsets are measured from DateTime.Now, so detail dates in the past give
                    // negative offsets, and the result for the same list changes from day to day.
                    _va += item.Price * CalDateS(item.DateM, DateTime.Now);
                    _tm += item.Price;
                    _tmRec++;
                }
                // The cast truncates toward zero, so a weighted average of 4.6 becomes 4 and one
                // of -2.7 becomes -2.
                if (_tm == 0)
                    _totRas = 0;
                else
                    _totRas = (int)(_va / _tm);

                // Example: _totRas 4, _tm 400 and Percent 1.5 give 4 × 600 / 3000 = 0.8.
                // Converting a NaN, infinite or out-of-range Percent to decimal throws
                // OverflowException, which is caught below and returns 0.
                return (_totRas * (_tm * (decimal)Percent)) / 3000;
            }
            catch (Exception x)
            {
                WebErrorLog.ErrorLogInstance.StartLog(x);
                return 0;
            }
        }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Runs its body only once because the flag is set first. Clearing Mapper makes both map
        /// properties return null, and the calculation methods then return 0 through their disposed
        /// checks. Exceptions are logged and not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;
                Mapper = null;
                base.Dispose();
            }
            catch (Exception x)
            {
                WebErrorLog.ErrorLogInstance.StartLog(x);
            }
        }

        #region Map
        public override IItemMapper<RasGiri, RasGiriBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<RasGiriBusiness, RasGiri> MapToDatabase => Mapper;
        #endregion
        private class mapper : IItemMapper<RasGiriBusiness, RasGiri>, IItemMapper<RasGiri, RasGiriBusiness>
        {
            /// <summary>
            /// Copies every column of the record, from Guid through Modified, onto the given
            /// destination or onto a new row. A null source yields null, and a failed copy is
            /// logged and returns the partly filled destination.
            /// </summary>
            public RasGiri Map(RasGiriBusiness source, RasGiri destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new RasGiri();
                    destination.Guid = source.Guid;
                    destination.Title = source.Title;
                    destination.Description = source.Description;
                    destination.DateM = source.DateM;
                    destination.BaseDateM = source.BaseDateM;
                    destination.DayCount = source.DayCount;
                    destination.RecordCount = source.RecordCount;
                    destination.Sood_Mounthly = source.Sood_Mounthly;
                    destination.Sood_Total = source.Sood_Total;
                    destination.Sood_Percent = source.Sood_Percent;
                    destination.Total_Sum = source.Total_Sum;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.SanadGuid = source.SanadGuid;
                    destination.SanadType = source.SanadType;
                    destination.Modified = source.Modified;
                }
                catch (Exception x)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(x);
                }
                return destination;
            }

            /// <summary>
            /// Reverse direction of the mapping above with the same field set, so a round trip
            /// through both methods keeps every mapped value.
            /// </summary>
            public RasGiriBusiness Map(RasGiri source, RasGiriBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new RasGiriBusiness();
                    destination.Guid = source.Guid;
                    destination.Title = source.Title;
                    destination.Description = source.Description;
                    destination.DateM = source.DateM;
                    destination.BaseDateM = source.BaseDateM;
                    destination.DayCount = source.DayCount;
                    destination.RecordCount = source.RecordCount;
                    destination.Sood_Mounthly = source.Sood_Mounthly;
                    destination.Sood_Total = source.Sood_Total;
                    destination.Sood_Percent = source.Sood_Percent;
                    destination.Total_Sum = source.Total_Sum;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.SanadGuid = source.SanadGuid;
                    destination.SanadType = source.SanadType;
                    destination.Modified = source.Modified;
                }
                catch (Exception x)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(x);
                }
                return destination;
            }

            /// <summary>
            /// Each item is converted by this mapper's single-item Map through MapperUtilities.
            /// </summary>
            public List<RasGiri> MapList(IEnumerable<RasGiriBusiness> source, List<RasGiri> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<RasGiriBusiness> MapList(IEnumerable<RasGiri> source, List<RasGiriBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
