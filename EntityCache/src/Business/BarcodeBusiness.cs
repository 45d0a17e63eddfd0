/*
 * Holds one barcode record, with product and depot identifiers, price, quantity and dates, and
 * hands every read and write to the barcode repository reached through
 * StaticCache.CacheRepository. The read methods return the repository's tasks directly. Each write
 * method runs inside a named database transaction. When no name is given, it opens its own
 * transaction under a fresh GUID and then commits or rolls it back in finally, based on the
 * accumulated ReturnedSaveFuncInfo. When a name is given, it joins the caller's transaction and
 * leaves the outcome to the caller.
 */
using EntityCache.Entities;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using PacketParser;
using Nito.AsyncEx;
using static EntityCache.ClsCache;
namespace EntityCache.Business
{
    public class BarcodeBusiness : Serializable<BarcodeBusiness>, IBarcode
    {
        private string _barCode;
        private string _description;
        private string _name;
        #region properties
        /// <summary>
        /// BarCode, Description and Name store the result of PacketParser.Text.FixString rather
        /// than the raw value, so a value read back can differ from the one assigned; the other
        /// properties store what they are given.
        /// </summary>
        public string BarCode
        {
            get { return _barCode; }
            set { _barCode = PacketParser.Text.FixString(value); }
        }
        public DateTime CreateDate { get; set; }
        public short DepotId { get; set; }
        public string Description
        {
            get { return _description; }
            set { _description = PacketParser.Text.FixString(value); }
        }
        public DateTime ExpireDate { get; set; }
        public string Name
        {
            get { return _name; }
            set { _name = PacketParser.Text.FixString(value); }
        }
        public decimal Price { get; set; }
        public EnPriceType PriceType { get; set; }
        public Double Quantity { get; set; }
        public BarcodePriceType Type { get; set; }
        public Guid DepotGuid { get; set; }
        public Guid PrdGuid { get; set; }
        #endregion
        /// <summary>
        /// Reads the repository-wide barcode count, so every instance reports the same number
        /// whatever its own data.
        /// </summary>
        public int DbCount => StaticCache.CacheRepository.IBarcode.DbCount;

        /// <summary>
        /// The repository task is returned without awaiting, so exceptions surface in the caller
        /// instead of being logged here as the write methods do.
        /// </summary>
        public static Task<List<BarcodeBusiness>> GetAllAsync()
        {
            return StaticCache.CacheRepository.IBarcode.GetAllAsync();
        }

        public static Task<BarcodeBusiness> GetAsync(string barcode, CancellationToken token)
        {
            return StaticCache.CacheRepository.IBarcode.GetAsync(barcode, token);
        }
        /// <summary>
        /// Blocking wrapper: AsyncContext.Run runs GetAsync on its own single-threaded context and
        /// waits for it, so synchronous code can call it without blocking on the caller's context;
        /// exceptions from the task are rethrown.
        /// </summary>
        public static BarcodeBusiness Get(string barcode, CancellationToken token)
        {
            return AsyncContext.Run(() => GetAsync(barcode, token));
        }

        public static Task<List<BarcodeBusiness>> GetByPrdGuidAsync(List<Guid> prdGuid, CancellationToken token)
        {
            return StaticCache.CacheRepository.IBarcode.GetByPrdGuidAsync(prdGuid, token);
        }

        /// <summary>
        /// Deletes all barcodes through the repository. Exceptions are logged and folded into the
        /// returned info rather than thrown, so callers must check HasError.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            // An empty tranName means there is no outer transaction: "" becomes a new GUID string,
            // which is begun below and finished in finally. A non-empty name means the caller
            // began the transaction and must commit or roll it back.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();


            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // AddReturnedValue merges the repository result into ret, so an error the
                // repository reports without throwing still sets HasError and leads to rollback.
                ret.AddReturnedValue(await StaticCache.CacheRepository.IBarcode.RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception exc) { WebErrorLog.ErrorLogInstance.StartLog(exc); ret.AddReturnedValue(exc); }
            finally
            {
                // Runs after an exception too, so an owned transaction is not left open while
                // DatabaseManager exists. The commit result is added to ret, so a failed commit
                // turns a successful removal into an error.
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

        /// <summary>
        /// Removes the barcodes belonging to one product GUID; the string overload below removes by
        /// barcode value instead.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid prdGuid, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            // Progress marker for the error log. A value of 1 means the begin step failed and 3
            // means the repository call failed. The value 4 is set only after success, so it is
            // never logged.
            int line = 1;
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                line = 3;

                ret.AddReturnedValue(await StaticCache.CacheRepository.IBarcode.RemoveAsyncByPrdGuid(prdGuid, tryCount, tranName, token));

                line = 4;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc, $"The Error Log iS Line :{line}");
                ret.AddReturnedValue(exc);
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
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(string barcode, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await StaticCache.CacheRepository.IBarcode.RemoveAsync(barcode, tryCount, tranName, token));
            }
            catch (Exception exc) { WebErrorLog.ErrorLogInstance.StartLog(exc); ret.AddReturnedValue(exc); }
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

        /// <summary>
        /// Removes the barcodes for several product GUIDs in one repository call, so an owned
        /// transaction rolls back all of them together if any error is reported.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveRangeAsync(List<Guid> prdGuid, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await StaticCache.CacheRepository.IBarcode.RemoveRangeAsync(prdGuid, tryCount, tranName, token));
            }
            catch (Exception exc) { WebErrorLog.ErrorLogInstance.StartLog(exc); ret.AddReturnedValue(exc); }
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

        /// <summary>
        /// Saves the whole list in a single repository call; line logs whether a failure came at 1
        /// (beginning the transaction) or 2 (saving).
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<BarcodeBusiness> barcodes, short tryCount = 10, string tranName = "")
        {
            int line = 0;
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

            try
            {
                line = 1;
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                line = 2;
                ret.AddReturnedValue(await StaticCache.CacheRepository.IBarcode.SaveRangeAsync(barcodes, tryCount, tranName));
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc, $"line={line}");
                ret.AddReturnedValue(exc);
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


        /// <summary>
        /// Returns the input unchanged only if every character is a digit, an uppercase A–Z letter
        /// or '/'; otherwise it returns "". For example, "AB12/3" comes back as is, "ab12" gives ""
        /// because lowercase letters do not match, and "A-1" gives "". An empty input passes and
        /// comes back empty. A null input makes the loop throw, which is logged and also yields "".
        /// </summary>
        public static string CheckBarcode(string input)
        {
            using (PerfMonitor perfMonitor = new PerfMonitor("CheckBarcode"))
            {
                try
                {
                    // Each pattern is matched against a one-character string, so it acts as a
                    // per-character class test; .NET's \d also accepts non-ASCII Unicode decimal
                    // digits.
                    Regex rgEn = new Regex(@"[A-Z]");
                    Regex rgNum = new Regex(@"[\d]");
                    foreach (var i in input)
                    {
                        if (!rgNum.Match(i.ToString()).Success && !rgEn.Match(i.ToString()).Success &&
                            i.ToString() != "/")
                            return "";
                    }
                    return input;
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    return "";
                }
            }
        }

        /// <summary>
        /// Saves this instance under the same transaction rules, so passing one tranName lets
        /// several saves share a single commit.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await StaticCache.CacheRepository.IBarcode.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception exc) { WebErrorLog.ErrorLogInstance.StartLog(exc); ret.AddReturnedValue(exc); }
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
