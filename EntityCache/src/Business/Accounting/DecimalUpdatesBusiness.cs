/*
 * Records a price for a decimal item at a point in time, linked to it through DecimalGuid, and
 * persists the record through StaticCache.CacheRepository.DecimalUpdatesRepository. DateSh is
 * DateM converted by Calendar.MiladiToShamsi. SaveAsync wraps the repository write in a
 * transaction that it begins itself when tranName is empty, and commits or rolls back that
 * transaction in finally depending on ret.HasError.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    /// <summary>
    /// Guid has no default, and SaveAsync does no validation, so the repository receives whatever
    /// Guid, DecimalGuid and price were set.
    /// </summary>
    public class DecimalUpdatesBusiness : IDecimalUpdates, IHasGuid
    {
        /// <inheritdoc />
        public Guid DecimalGuid { get; set; }

        /// <inheritdoc />
        public DateTime DateM { get; set; }
        /// <inheritdoc />
        public decimal Price { get; set; }
        /// <inheritdoc />
        public Guid Guid { get; set; }
        /// <inheritdoc />
        public DateTime Modified { get; set; }

        /// <inheritdoc />
        public string DateSh => Calendar.MiladiToShamsi(DateM);


        /// <summary>
        ///     گرفتن تمام Decimal ها بصورت ایسنک
        /// </summary>
        public static Task<List<DecimalUpdatesBusiness>> GetAllByDecimalGuidAsync(Guid decimalGuid)
        {
            // Returns the repository's rows that belong to decimalGuid.
            return StaticCache.CacheRepository.DecimalUpdatesRepository.GetAllByDecimalGuidAsync(decimalGuid);
        }


        /// <summary>
        ///     گرفتن تمام Decimal ها بصورت سینک
        /// </summary>
        public static List<DecimalUpdatesBusiness> GetAllByDecimalGuid(Guid decimalGuid)
        {
            // Blocks the calling thread until the async lookup finishes.
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllByDecimalGuidAsync(decimalGuid));
        }

        /// <summary>
        ///     متد ذخیره
        /// </summary>
        /// <param name="tryCount">تعداد دفعاتی که میخواهد در صورت بروز خطا مجدد تلاش کند</param>
        /// <param name="tranName">نام تراکنش</param>
        /// <returns></returns>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // When the caller supplies tranName, this method neither begins nor ends the
            // transaction; that stays the caller's job.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // The repository call joins the named transaction, and its result, together with
                // any exception caught below, decides commit or rollback.
                ret.AddReturnedValue(await StaticCache.CacheRepository.DecimalUpdatesRepository.SaveAsync(this, tryCount, tranName));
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
    }

}
