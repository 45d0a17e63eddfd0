/*
 * Stores a named, per-country item with its status, summary, last price, last update time and icon
 * index, and persists it through StaticCache.CacheRepository.DecimalRepository. SaveAsync and
 * RemoveAsync begin their own transaction when no tranName is given, and commit or roll it back in
 * finally depending on ret.HasError. Get and GetAll forward to the repository, and their
 * synchronous forms block on the async ones through AsyncContext.Run.
 */
using PacketParser;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    /// <summary>
    /// Guid has no initializer, so a new instance holds Guid.Empty until it is assigned. SaveAsync
    /// runs no validation before calling the repository.
    /// </summary>
    public class DecimalBusiness : IDecimal, IHasGuid
    {
        #region Property

        /// <inheritdoc />
        public Guid Guid { get; set; }


        public DateTime Modified { get; set; }

        public string Name { get; set; }
        public string Country { get; set; }
        public string Description { get; set; }
        public bool Status { get; set; }
        public string Abstract { get; set; }
        public DateTime LastUpdate { get; set; }
        public decimal LastPrice { get; set; }
        public short IconIndex { get; set; }

        /// <summary>
        /// The two parts are joined with a hyphen, so Name "A" and Country "B" give "A-B". A null
        /// part becomes empty, but the hyphen is still written.
        /// </summary>
        public string NameCountry => $"{Name}" + "-" + $"{ Country}";

        /// <summary>
        ///     متد ذخیره
        /// </summary>
        /// <param name="tryCount">تعداد دفعاتی که میخواهد در صورت بروز خطا مجدد تلاش کند</param>
        /// <param name="tranName">نام تراکنش</param>
        /// <returns></returns>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // An empty tranName makes this call own the transaction under a fresh unique name. A
            // given name must belong to a transaction the caller began and will end.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // tranName is passed so the repository write joins the transaction that finally
                // commits or rolls back.
                ret.AddReturnedValue(await StaticCache.CacheRepository.DecimalRepository.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception e)
            {
                e.StartLog();
                // The exception is recorded in ret instead of being rethrown, and finally then
                // decides between rollback and commit from ret.HasError.
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }


            return ret;
        }

        public static Task<DecimalBusiness> GetAsync(Guid guid)
        {
            return StaticCache.CacheRepository.DecimalRepository.GetAsync(guid);
        }

        public static DecimalBusiness Get(Guid guid)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAsync(guid));
        }

        public static Task<List<DecimalBusiness>> GetAllAsync()
        {
            return StaticCache.CacheRepository.DecimalRepository.GetAllAsync();
        }


        public static List<DecimalBusiness> GetAll()
        {
            // The method group is passed straight to AsyncContext.Run, which blocks until the list
            // has loaded.
            return Nito.AsyncEx.AsyncContext.Run(GetAllAsync);
        }

        /// <summary>
        ///     متد حذف
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // Removal is by guid only. Any error the repository reports leads finally to roll
                // back the transaction this call opened.
                ret.AddReturnedValue(await StaticCache.CacheRepository.DecimalRepository.RemoveAsync(guid, tryCount, tranName));
            }
            catch (Exception e)
            {
                e.StartLog();
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }

            return ret;
        }

        #endregion
    }
}
