/*
 * Represents one advertisement log record, gives each field a default, and offers static queries
 * that hand off to StaticCache.CacheRepository.IAdvertiseLog. The repository returns records of
 * this class, view models or count reports. Date-window helpers work out their ranges from
 * DateTime.Now before calling the repository. SaveAsync writes the instance and opens and closes
 * its own transaction through StaticCache.DatabaseManager when no transaction name is given. Some
 * helpers catch exceptions, log them through WebErrorLog, and return an empty list, zero or null
 * instead of throwing.
 */
using EntityCache.Business.Advertise.NoBisunessModels;
using EntityCache.Core;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Advertise;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Advertise
{
    /// <summary>
    /// Implements IAdvertiseLog and IHasGuid so the repository can store and return instances
    /// directly, and each new instance starts with its own fresh Guid.
    /// </summary>
    public class AdvertiseLogBusiness : IAdvertiseLog, IHasGuid
    {
        public System.Guid Guid { get; set; } = Guid.NewGuid();
        public System.DateTime Modified { get; set; } = DateTime.Now;
        public string Title { get; set; } = "-";
        public long SimCardNumber { get; set; }
        public string Content { get; set; } = "-";
        public string State { get; set; } = "-";
        public string City { get; set; } = "-";
        public string Region { get; set; } = "-";
        /// <summary>
        /// The category and sub-category defaults are fixed literal values that stay in place when
        /// the caller assigns nothing.
        /// </summary>
        public string Category { get; set; } = "برای کسب و کار";
        public string SubCategory1 { get; set; } = "تجهیزات و ماشین\u200Cآلات";
        public string SubCategory2 { get; set; } = "فروشگاه و مغازه";
        public string URL { get; set; } = "-";
        public decimal Price { get; set; }
        public string IP { get; set; }
        public int VisitCount { get; set; } = 0;
        /// <summary>
        /// Read-only text form of ImagesPathList: two paths give one string with a single CRLF
        /// between them, and a null or empty list gives "---".
        /// </summary>
        public string ImagesPath
        {
            get
            {
                if (ImagesPathList == null || ImagesPathList.Count <= 0)
                    return "---";
                return string.Join("\r\n", ImagesPathList);
            }
        }
        public string UpdateDesc { get; set; } = "-";
        /// <summary>
        /// The Shamsi date text is computed from the clock at construction and is not kept in step
        /// with DateM afterwards.
        /// </summary>
        public string DateSh { get; set; } = PacketParser.Calendar.MiladiToShamsi(DateTime.Now);
        public DateTime DateM { get; set; } = DateTime.Now;
        public string Adv { get; set; } = "";
        public DateTime LastUpdate { get; set; } = DateTime.Now;
        public Guid MasterVisitorGuid { get; set; }
        public Guid SlaveVisitorGuid { get; set; }
        public AdvStatusCode StatusCode { get; set; }
        public AdvertiseType AdvType { get; set; }
        /// <summary>
        /// Recomputed from AdvType on every read, so it always matches the current type.
        /// </summary>
        public string TypeName
        {
            get
            {
                return PacketParser.Utilities.GetDisplay(AdvType);
            }
        }

        /// <summary>
        /// Each read yields a newly generated Guid, so the value never repeats between reads.
        /// </summary>
        public Guid rnd
        {
            get
            {
                return Guid.NewGuid();
            }
        }

        /// <summary>
        /// This is a public field, not a property, and it starts null, so ImagesPath returns "---"
        /// until a list is assigned.
        /// </summary>
        public List<string> ImagesPathList;

        public static Task<AdvertiseLogBusiness> GetAsync(Guid guid)
        {
            return StaticCache.CacheRepository.IAdvertiseLog.GetAsync(guid);
        }
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // An empty tranName means this call owns the transaction: it builds a Guid name,
            // begins the transaction, and commits or rolls back in finally. With a given name, the
            // caller must begin and end the transaction itself.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.IAdvertiseLog.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                // Exceptions are logged and added to ret instead of propagating, so ret.HasError
                // decides between rollback and commit below.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // A failure in BeginTransactionAsync also reaches this point and rolls back the
                // generated name. Commit and rollback are skipped when the database manager is
                // null.
                if (autoTran && StaticCache?.DatabaseManager != null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }
        public static Task<List<AdvertiseLogBusiness>> GetAllAsync()
        {
            return StaticCache.CacheRepository.IAdvertiseLog.GetAllAsync();
        }
        public static Task<AdvertiseLogBusiness> GetLastAdvAsync(string advName = "")
        {
            return StaticCache.CacheRepository.IAdvertiseLog.GetLastAdvAsync(advName);
        }
        public static Task<List<int>> GetAdvCountInSpecialMounthAsync(int day, AdvertiseType type)
        {
            // The window runs from the given number of days before now up to now, so day = 7
            // covers the last week up to the current moment.
            var d1 = DateTime.Now.AddDays(-day);
            var d2 = DateTime.Now;
            return StaticCache.CacheRepository.IAdvertiseLog.GetAdvCountInSpecialMounthAsync(d1, d2, type);
        }
        public static Task<List<int>> GetPublishedAdvCountInSpecialMounthAsync(int day, AdvertiseType type)
        {
            var d1 = DateTime.Now.AddDays(-day);
            var d2 = DateTime.Now;
            return StaticCache.CacheRepository.IAdvertiseLog.GetPublishedAdvCountInSpecialMounthAsync(d1, d2, type);
        }
        public static Task<List<AdvertiseLogBusiness>> GetAllSpecialAsync(Expression<Func<IAdvertiseLog, bool>> where = null, Func<IQueryable<IAdvertiseLog>, IOrderedQueryable<IAdvertiseLog>> orderby = null, string includes = "", int takeCount = -1)
        {
            return StaticCache.CacheRepository.IAdvertiseLog.GetAllSpecialAsync(where, orderby, includes, takeCount);
        }
        public static async Task<List<AdvertiseLogViewModel>> GetAllAsync(long number, DateTime d1, DateTime d2, AdvStatusCode statusCode, AdvertiseType type)
        {
            return await StaticCache.CacheRepository.IAdvertiseLog.GetAllAsync(number, d1, d2, statusCode, type);
        }

        public static Task<AdvertiseLogBusiness> GetAsync(string url)
        {
            return StaticCache.CacheRepository.IAdvertiseLog.GetAsync(url);
        }
        public static async Task<int> GetAllAdvInDayFromIP(string ip, AdvertiseType type)
        {
            return await StaticCache.CacheRepository.IAdvertiseLog.GetAllAdvInDayFromIP(ip, type);
        }

        public static async Task<ReturnedSaveFuncInfo> RemoveRangeByDateAsync(short tryCount = 10, string tranName = "")
        {
            return await StaticCache.CacheRepository.IAdvertiseLog.RemoveRangeByDateAsync(tryCount, tranName);
        }

        public static async Task<List<long>> GetAllNotFull()
        {
            // Both ends are truncated to midnight. At 14:00 on the 10th, d1 is midnight of the
            // 10th one month earlier and d2 is midnight of the 11th, so all of today is included.
            var d1 = DateTime.Now.AddMonths(-1);
            d1 = new DateTime(d1.Year, d1.Month, d1.Day, 0, 0, 0);
            var d2 = DateTime.Now.AddDays(1);
            d2 = new DateTime(d2.Year, d2.Month, d2.Day, 0, 0, 0);
            List<long> retList = new List<long>();
            try
            {
                var list = await StaticCache.CacheRepository.IAdvertiseLog.GetAllNotFullAsync(d1, d2);
                var group = list.GroupBy(q => q.SimCardNumber)?.ToList();
                foreach (var item in group)
                {
                    // A SIM card number qualifies when it has fewer than 5 rows in the window: 3
                    // rows qualifies, 5 does not.
                    if (list.Count(q => q.SimCardNumber == item.Key) < 5)
                        retList.Add(item.Key);
                    retList = retList.GroupBy(q => q).Where(q => q.Count() == 1).Select(q => q.Key).ToList();
                }
                var d = DateTime.Now.AddMonths(-1);
                // The target is day 30 of the previous month, or its last day if the month is
                // shorter. A 31-day month gives the 30th, and a 28-day February gives the 28th.
                d = new DateTime(d.Year, d.Month, Math.Min(30, DateTime.DaysInMonth(d.Year, d.Month)), 0, 0, 0);
                var tList = await StaticCache.CacheRepository.IAdvertiseLog.GetAllByNextUseAsync(d);
                var tGroup = tList?.GroupBy(q => q.SimCardNumber)?.ToList();
                foreach (var item in tGroup)
                {
                    retList.Add(item.Key);
                    // Only values that occur once are kept, so a number already collected from the
                    // first list and found again here is dropped rather than duplicated.
                    retList = retList.GroupBy(q => q).Where(q => q.Count() == 1).Select(q => q.Key).ToList();


                }
            }
            catch (Exception ex)
            {
                // Any failure discards the partial results and returns an empty list.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                retList = new List<long>();
            }

            return retList;
        }

        public static async Task<int> GetAdvCountInMount(long number, AdvStatusCode status)
        {
            var d1 = DateTime.Now.AddMonths(-1);
            var d2 = DateTime.Now;
            int ret = 0;
            try
            {
                List<AdvertiseLogBusiness> list;
                // Only Publish uses the published-only query, and every other status uses the
                // general query. Both cover one month back up to now.
                if (status != AdvStatusCode.Publish)
                    list = await StaticCache.CacheRepository.IAdvertiseLog.GetAdvCountInMountAsync(d1, d2, number);
                else
                    list = await StaticCache.CacheRepository.IAdvertiseLog.GetPublishAdvCountInMountAsync(d1, d2, number);
                ret = list.Count();
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as a count of 0.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret = 0;
            }

            return ret;
        }

        public static async Task<AdvertiseLogBusiness> GetLastSendAsync(long number, AdvertiseType type)
        {
            return await StaticCache.CacheRepository.IAdvertiseLog.GetLastSendAsync(number, type);
        }

        public static async Task<List<AdvertiseLogBusiness>> GetAllEditNeededAdv()
        {
            try
            {
                var d1 = DateTime.Now.AddMonths(-1);
                var d2 = DateTime.Now;
                return await StaticCache.CacheRepository.IAdvertiseLog.GetAllEditNeedAsync(d1, d2);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Returns null on failure, unlike the empty-list fallback of GetAllNotFull, so
                // callers must check for null.
                return null;
            }
        }

        public static async Task<List<AdvCountReport>> GetAllAdvCountReportAsync(string monthStart, string monthEnd, string dateSh, string ip)
        {
            return await StaticCache.CacheRepository.IAdvertiseLog.GetAllAdvCountReportAsync(monthStart, monthEnd, dateSh, ip);
        }
    }
}
