/*
 * Defines a header record with detail rows (RasGiriDetBusiness items), plus static helpers that
 * compute a price-weighted average day offset for those rows. Loading and saving go through the
 * shared ClsCache.StaticCache repositories. SaveAsync and Remove run inside a database transaction
 * that they open themselves when no transaction name is passed. Inside that transaction the detail
 * rows are written or deleted before the header. The calculation helpers build on CalDateS, which
 * gives a signed whole-day difference between two dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EntityCache;
using EntityCache.Entities;
using System.Runtime.CompilerServices;
using Nito.AsyncEx;


namespace EntityCache.Business
{
    public class RasGiriBusiness : PacketParser.Entities.Serializable<RasGiriBusiness>, PacketParser.Entities.IRasGiri, PacketParser.Entities.IHasGuid
    {

        #region P r o p e r t i e s
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        /// <summary> 
        /// عنوان
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// توضیحات
        /// </summary>
        public string Description { get; set; } 

        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime DateM { get; set; }
       

        /// <summary>
        /// تاریخ شمسی
        /// </summary>
        public string DateSh { get { return PacketParser.Calendar.MiladiToShamsi(DateM); } }

        /// <summary>
        /// تاریخ مبنا
        /// </summary>
        public DateTime BaseDateM { get; set; }
        /// <summary>
        /// تاریخ شمسی مبنا
        /// </summary>
        public string BaseDateSh { get { return PacketParser.Calendar.MiladiToShamsi(BaseDateM); } }
        public int DayCount { get; set; }
        public int RecordCount { get; set; }
        public decimal Sood_Mounthly { get; set; }
        public decimal Sood_Total { get; set; }
        public float  Sood_Percent { get; set; }
        public decimal Total_Sum { get; set; }
       
        /// <summary>
        /// GUID تفصیلی
        /// </summary>
        public Guid TafsilGuid { get; set; }

        
        /// <summary>
        /// معادل گیوید سند
        /// </summary>
        public Guid SanadGuid { get; set; }

        /// <summary>
        /// نوع سند
        /// </summary>
        public PacketParser.Entities.SanadSt SanadType { get; set; }
        /// <summary>
        /// Left out of JSON, so the header's serialized form carries no detail rows; SaveAsync
        /// stores them separately through the IRasGiriDet repository.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public List<RasGiriDetBusiness> Items { get; set; } = new List<RasGiriDetBusiness>();



        #endregion

        #region S t a t i c

        public static Task<RasGiriBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IRasGiri.GetAsync(guid);
        }
        /// <summary>
        /// Blocking wrapper: AsyncContext.Run runs the async lookup on its own single-threaded
        /// context and waits for it, so the result is returned without an await.
        /// </summary>
        public static RasGiriBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => ClsCache.StaticCache.CacheRepository.IRasGiri.GetAsync(guid));
        }
        public static Task<List<RasGiriBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IRasGiri.GetAllAsync();
        }
        #endregion
        /// <summary>
        /// With an empty tranName this method names, begins and ends its own transaction; with a
        /// supplied name it joins the caller's transaction and leaves the commit or rollback to the
        /// caller.
        /// </summary>
        public async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            PacketParser.BusinessLayer.ReturnedSaveFuncInfo ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
               
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);


                // Deletes every stored detail row for this header before saving Items, so the
                // stored rows end up matching Items exactly; rows dropped from the list do not
                // survive.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IRasGiriDet.RemoveAllByMasterGuidAsync(this.Guid, tryCount, tranName));
                // Returning early here still runs the finally block, which rolls back a
                // transaction this method opened because HasError is set.
                if (ret.HasError)
                    return ret;
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IRasGiriDet.SaveRangeAsync(this.Items, tryCount, tranName));
                if (ret.HasError)
                    return ret;

                // Stamped only after both detail steps have succeeded, just before the header
                // itself is written.
                this.Modified = DateTime.Now;

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IRasGiri.SaveAsync(this, tryCount, tranName));
               
            }
            catch (Exception ex)
            {

                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // The rollback or commit happens only for a transaction opened here; a null
                // StaticCache or DatabaseManager skips the step instead of throwing.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;


        }
        /// <summary>
        /// Uses the same transaction rule as SaveAsync: it deletes the detail rows first, then the
        /// header, and stops before the header if the detail delete reports an error.
        /// </summary>
        public async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> Remove(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            PacketParser.BusinessLayer.ReturnedSaveFuncInfo ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {

                if (autoTran )
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IRasGiriDet.RemoveAllByMasterGuidAsync(this.Guid, tryCount, tranName));
                if (ret.HasError)
                    return ret;

                this.Modified = DateTime.Now;
                ret.AddReturnedValue (await ClsCache.StaticCache.CacheRepository.IRasGiri.RemoveAsync(this.Guid, tryCount, tranName));
            }
            catch (Exception ex)
            {

                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue (await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }

        #region I n s t a n c e
        /// <summary>
        /// محاسبه پاسخ
        /// </summary>
        public static decimal CalCulateRas(List<RasGiriDetBusiness> lst, DateTime _date)
        {
            try
            {
                decimal Sum = 0;
                decimal Sum2 = 0;
                if (lst == null || lst.Count == 0)
                {
                    return decimal.Zero;
                }
                foreach (var a in lst)
                {
                    Sum += (a.Price * CalDateS(a.DateM, _date));
                    Sum2 += a.Price;
                }
                // Guards the division, because prices that cancel out to zero would otherwise
                // throw DivideByZeroException.
                if (Sum2 == decimal.Zero)
                    return decimal.Zero;
                return Sum / Sum2;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                return decimal.Zero;
            }
        }

        /// <summary>
        ///محاسبه روز
        /// </summary>
        public static int CalDateS(DateTime d, DateTime Date)
        {

            try
            {


                TimeSpan Day;
                Day = d.Date.Subtract(Date.Date);
                return Day.Days;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);

                return 0;
            }
        }
        /// <summary>
        /// محاسبه سود موجودی
        /// </summary>
        public static decimal CalcTotalSood(List<RasGiriDetBusiness> arr, double Percent)
        {
            try
            {
                decimal Sum = 0;
                decimal Sum2 = 0;
                int count = 0;
                int Ras = 0;
                if ((arr == null || arr.Count == 0))
                    return decimal.Zero;
                foreach (var a in arr)
                {
                    Sum += (a.Price * CalDateS(a.DateM, DateTime.Now));
                    Sum2 += a.Price;
                    count++;
                }
                if (Sum2 == decimal.Zero)
                    Ras = 0;
                else
                    Ras = (int)(Sum / Sum2);
                // For example, Ras 4, a price total of 400 and a Percent of 1.5 give 4 * 600 /
                // 3000 = 0.8. A Percent that cannot convert to decimal throws, and the catch
                // returns zero.
                return ((decimal)Ras * (Sum2 * (decimal)Percent)) / 3000;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);

                return decimal.Zero;

            }
        }

        /// <summary>
        /// Splits FlatText on any of the three line-break forms; any exception, including one from
        /// a null FlatText, is logged and an empty list is returned.
        /// </summary>
        public static List<RasGiriDetBusiness> ToListOfRas(string FlatText)
        {
            try
            {

            List<RasGiriDetBusiness> retList = new List<RasGiriDetBusiness>();
            string[] delemterString = { "\r\n", "\n", "\r" };
            var arrString = FlatText.Split(delemterString, StringSplitOptions.None).ToList();

            return retList;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);

                return new List<RasGiriDetBusiness>();

            }
        }
        #endregion

    }
}
