/*
 * Holds an order's detail items and derives a combined description and a total quantity from them,
 * with the quantity's measure chosen by ShapeInfo. Details are attached through AddRangeToDetList,
 * which stamps each one with this object's Guid as its MasterGuid. Reading ListAbad drops null
 * entries and stores the filtered list back. Loading by detail and order type, and removal by
 * order guid, are handed to the shared StaticCache repository. Errors are logged and become an
 * empty or zero result, or are recorded in the returned info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using static EntityCache.ClsCache;

namespace EntityCache.Business.OrderDepot
{
    public class OrderAbadBusiness : IHasGuid
    {
        private List<AbadDetBusiness> _detList;
        public Document OrderType { get; set; }

        public Guid DetailGuid { get; set; }

        public Guid RefrencedGuid { get; set; }

        public ShapeInfo ShapeInfo { get; set; }

        /// <summary>
        /// Each read rebuilds _detList without nulls and assigns it back, so callers get a fresh
        /// list and never null; an unset _detList becomes an empty list.
        /// </summary>
        public IReadOnlyList<AbadDetBusiness> ListAbad => _detList = _detList?.Where(p => p != null).ToList() ?? new List<AbadDetBusiness>();

        public string Description()
        {
           using PerfMonitor perf = new PerfMonitor(nameof(Description));
            try
            {
                if (ListAbad == null)
                    return "";

                string ret = "";

                foreach (AbadDetBusiness item in ListAbad)
                    if (item != null)
                        ret += item.Description() + "\r\n";

                return ret;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }

        public double Quantity()
        {
            using PerfMonitor perf = new PerfMonitor(nameof(Quantity));
            try
            {
                if (ListAbad == null)
                    return 0;

                double ret = 0;

                foreach (AbadDetBusiness item in ListAbad)
                {
                    // Volume sums TotalMohit and Surface sums TotalMasahat; any other ShapeInfo
                    // adds nothing, giving 0. For example, Surface with areas 2.5 and 1.5 returns
                    // 4.
                    if (ShapeInfo == ShapeInfo.Volume)
                    {
                        if (item != null)
                            ret += item.TotalMohit();
                    }
                    else if (ShapeInfo == ShapeInfo.Surface)
                    {
                        if (item != null)
                            ret += item.TotalMasahat();
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }

        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        #region CacheMember

        public static Task<List<OrderAbadBusiness>> GetAsync(Guid DetailGuid, Document OrderType) => StaticCache.CacheRepository.IOrderAbad.GetAsync(DetailGuid, OrderType);

        #endregion

        #region Async_Base_Members

        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid OrderGuid, short tryCount = 10, string tranName = "")
        {
            // An empty tranName means this call owns the transaction: it begins one under a fresh
            // Guid name and commits or rolls it back in finally. A supplied name joins the
            // caller's transaction and leaves finishing it to the caller.
            bool autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await StaticCache.CacheRepository.IOrderAbad.RemoveAsync(OrderGuid, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                {
                    // Rolls back if the repository result or a caught exception recorded an error,
                    // and adds the commit or rollback outcome to the same result.
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }

            return ret;
        }

        #endregion

        #region Task1

        public void AddRangeToDetList<T>(List<T> detList)
        {
            using PerfMonitor perf = new PerfMonitor(nameof(AddRangeToDetList));
            try
            {
                if (detList == null || detList.Count <= 0)
                    return;

                foreach (T item in detList)
                {
                    // Items of any other type are skipped. _detList is created only at the first
                    // matching item, so input without AbadDetBusiness leaves it null, while
                    // ListAbad still reads as empty.
                    if (!(item is AbadDetBusiness abadDetBusiness))
                        continue;

                    if (_detList == null)
                        _detList = new List<AbadDetBusiness>();

                    // MasterGuid copies the current Guid, so Guid must be set before details are
                    // added; changing Guid later does not update details already added.
                    abadDetBusiness.MasterGuid = Guid;
                    _detList.Add(abadDetBusiness);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion
    }
}
