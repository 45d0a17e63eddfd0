/*
 * Holds a suggested bank entry (ShobeCode, AccountNo, BankName) and offers persistence calls that
 * delegate to the ISuggestedBank repository in the static cache. Each write call follows one
 * transaction pattern. With no transaction name it opens its own transaction under a fresh Guid
 * name, then commits or rolls back depending on whether an error was recorded. With a name it
 * joins the caller's transaction and leaves the finish to the caller. Errors are logged and
 * returned in ReturnedSaveFuncInfo rather than thrown, and reads go straight to the repository.
 */
using System;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System.Collections.Generic;
using PacketParser.BusinessLayer;
using Tools = PacketParser.Utilities;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    public class SuggestedBankBusiness: Serializable<SuggestedBankBusiness>, ISuggestedBank, IHasGuid
    {
         #region Default

        /// <summary>
        /// Reads the count from the cached repository on each access; no value is held here.
        /// </summary>
        public static int DbCount{ get { return StaticCache.CacheRepository.ISuggestedBank.DbCount; } }

        public bool Ischecked{ get; set; }
        public Guid Guid{ get; set; }
        public DateTime Modified{ get; set; }

        /// <summary>
        /// Each text setter stores the FixString form of the assigned value.
        /// </summary>
        string _shobeCode;
        public string ShobeCode
        {
            get
            {
                return _shobeCode;
             }
             set
             {
                _shobeCode = value.FixString();
             }
        }

        string _accountNo;
        public string AccountNo
        {
            get
            {
                return _accountNo;
             }
             set
             {
                _accountNo = value.FixString();
             }
        }

        string _bankName;
        public string BankName
        {
            get
            {
                return _bankName;
             }
             set
             {
                _bankName = value.FixString();
             }
        }

         #endregion

        #region Save

        /// <summary>
        /// A supplied tranName means the caller has begun a transaction and will finish it;
        /// tryCount is passed to the repository unchanged.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // A null or empty name turns on self-managed mode, and a new Guid string gives each
            // such call a distinct transaction name.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // The begin call sits inside the try, so a failure to start the transaction is
                // logged and recorded like any other error.
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ISuggestedBank.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    // Commit or rollback happens only in self-managed mode and only when the
                    // database manager exists. The result of that call is added to the same return
                    // value.
                    if (StaticCache?.DatabaseManager != null)
                    {
                        // Rollback is chosen when any earlier step added an error, including an
                        // exception caught above.
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                     }
                }
            }
            return ret;
        }
        #endregion

        #region Remove

        /// <summary>
        /// Removes this entry by its Guid under the same transaction rules as SaveAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ISuggestedBank.RemoveAsync(Guid, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                     }
                }
            }
            return ret;
        }
        #endregion

        #region RemoveAll

        /// <summary>
        /// Static, so no instance is needed; calls the repository's RemoveAllAsync under the shared
        /// transaction pattern.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ISuggestedBank.RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                     }
                }
            }
            return ret;
        }
        #endregion

        #region SaveRange

        /// <summary>
        /// Passes the whole collection to the repository in one call. In self-managed mode all
        /// items therefore commit or roll back together.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<SuggestedBankBusiness> items, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ISuggestedBank.SaveRangeAsync(items, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                     }
                }
            }
            return ret;
         }


        #endregion

        #region GetAll

        /// <summary>
        /// Returns the repository task directly, with no transaction or error capture, so
        /// exceptions reach the caller.
        /// </summary>
        public static Task<List<SuggestedBankBusiness>> GetAllAsync()
        {
            return StaticCache.CacheRepository.ISuggestedBank.GetAllAsync();
        }
        #endregion

        #region KeepRange

        /// <summary>
        /// Passes the Guid collection to the repository's KeepRangeAsync with the same transaction
        /// handling; which rows are kept is decided there.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ISuggestedBank.KeepRangeAsync(items, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                     }
                }
            }
            return ret;
        }

        #endregion


        #region Get

        /// <summary>
        /// Like GetAllAsync, no transaction or error wrapping; for an unknown guid the caller gets
        /// whatever the repository returns.
        /// </summary>
        public static Task<SuggestedBankBusiness> GetAsync(Guid guid)
        {
            return StaticCache.CacheRepository.ISuggestedBank.GetAsync(guid);
        }

       #endregion
    }
}
