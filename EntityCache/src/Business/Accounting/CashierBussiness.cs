/*
 * A cashier entity whose static methods read and write cashiers through the shared cache
 * repository at ClsCache.StaticCache.CacheRepository.ICASHIER. SetCurrentCashier loads a cashier
 * into the static CurrentCashier and then makes that cashier's linked account the current user
 * through UserAccBusiness. The write methods all follow one pattern: when the caller passes no
 * transaction name, the method makes one from a fresh Guid, begins it, and calls the repository.
 * In the finally block it then rolls back if the collected ReturnedSaveFuncInfo has an error and
 * commits otherwise. The synchronous getters block on their async twins through Nito.AsyncEx
 * AsyncContext.Run.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.Entities;
using EntityCache.Core;
using BusinessLayer = PacketParser.BusinessLayer;

namespace EntityCache.Business.Accounting
{
    public class CashierBussiness : PacketParser.Entities.Serializable<CashierBussiness>, ICashier, IHasGuid
    {

        /// <summary>
        /// Process-wide shared state: it stays null until SetCurrentCashier finds a cashier, and
        /// every caller sees the same value.
        /// </summary>
        public static CashierBussiness CurrentCashier { get; set; }
        /// <summary>
        /// Returns false without touching CurrentCashier when the lookup yields null or throws
        /// before the assignment. CurrentCashier is assigned before the user lookup, so if that
        /// lookup throws, the cashier stays set even though the method returns false.
        /// </summary>
        public static async Task<bool> SetCurrentCashier(Guid cashierGuid)
        {
            try
            {
                var cur = await GetAsync(cashierGuid);
                if (cur==null)
                {
                    return false;
                }
                CurrentCashier = cur;
                UserAccBusiness.SetCurrentUser(await UserAccBusiness.GetAsync(cur.UserGuid));
                return true;
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so callers learn of the failure only
                // through the false result.
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return false;
            }
        }




        /// <summary>
        /// Identity key of the cashier; RemoveAsync passes this value to the repository to pick the
        /// record.
        /// </summary>
        public Guid Guid { get; set; }
        /// <summary>
        /// Links the cashier to a user account; SetCurrentCashier uses it to load and set the
        /// current user.
        /// </summary>
        public Guid UserGuid { get; set; }
        public string Name { get; set; }
        public string UserName { get; set; }
        public string Pass { get; set; }
        public string Description { get; set; }
        public bool Status { get; set; }
        /// <summary>
        /// Never initialised here, so it is null unless a caller or the repository assigns a list.
        /// </summary>
        public List<CashierTime> CashierTime { get; set; }

        public static CashierBussiness Get(Guid cashierGuid)
        {
            // AsyncContext.Run runs GetAsync to completion inside its own single-threaded context
            // and blocks the calling thread until the cashier comes back, so synchronous code can
            // use the async lookup.
            return Nito.AsyncEx.AsyncContext.Run(() => GetAsync(cashierGuid));
        }
        public static Task<CashierBussiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.ICASHIER.GetAsync(guid);
        }

        /// <summary>
        /// Same lookup keyed by user name instead of Guid; the result is whatever the repository's
        /// name lookup returns.
        /// </summary>
        public static CashierBussiness Get(string uName)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAsync(uName));
        }
        public static Task<CashierBussiness> GetAsync(string uName)
        {
            return ClsCache.StaticCache.CacheRepository.ICASHIER.GetAsync(uName);
        }


        /// <summary>
        /// Returns the cashiers the repository associates with the given user Guid, as an awaitable
        /// list.
        /// </summary>
        public static Task<List<CashierBussiness>> GetAllAsync(Guid userGuid)
        {
            return ClsCache.StaticCache.CacheRepository.ICASHIER.GetAllAsync(userGuid);
        }

        public static List<CashierBussiness> GetAll(Guid userGuid)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllAsync(userGuid));
        }
        public static List<CashierBussiness> GetAll()
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllAsync());
        }
        public static Task<List<CashierBussiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.ICASHIER.GetAllAsync();
        }

        /// <summary>
        /// Does not delete anything: it calls the repository's ChangeStatusAsync with false for
        /// this cashier's Guid. An empty tranName means this method owns the transaction; a
        /// non-empty one means the caller began it and must commit or roll it back.
        /// </summary>
        public async Task<BusinessLayer.ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                // A fresh Guid string gives the self-owned transaction a unique name, so nested or
                // parallel calls do not collide.
                tranName = Guid.NewGuid().ToString();
            }
            BusinessLayer.ReturnedSaveFuncInfo ret = new BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                // tryCount and tranName pass through unchanged, so the repository works inside the
                // same transaction that was just begun.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICASHIER.ChangeStatusAsync(Guid, false, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                // Adding the exception to ret lets HasError in the finally block choose rollback.
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {

                    // The finally block checks that the cache and its DatabaseManager still exist
                    // before finishing the transaction. The outcome of commit or rollback is also
                    // added to ret, so the caller sees it.
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Both timestamps default to the moment the object is constructed, not the moment it is
        /// saved.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
        public DateTime DateM { get; set; } = DateTime.Now;

        public async Task<BusinessLayer.ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // A step marker put into the log message: it stays 0 if the failure happens before the
            // try body, is 41 while the transaction begins, and 51 during the repository save, so
            // the log shows which step threw.
            int line = 0;
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            BusinessLayer.ReturnedSaveFuncInfo ret = new BusinessLayer.ReturnedSaveFuncInfo();
            try
            {

                line = 41;
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                line = 51;
                // The whole entity, this, goes to the repository save under the named transaction.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICASHIER.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"Error in Line:{line}//updated");
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }
            return ret;
        }




        /// <summary>
        /// All cashiers in the list are saved in one repository call under one transaction, so when
        /// this method owns the transaction, an error rolls back the whole batch rather than part
        /// of it.
        /// </summary>
        public static async Task<BusinessLayer.ReturnedSaveFuncInfo> SaveRangeAsync(List<CashierBussiness> lstCashier, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            BusinessLayer.ReturnedSaveFuncInfo ret = new BusinessLayer.ReturnedSaveFuncInfo();


            try
            {

                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICASHIER.SaveRangeAsync(lstCashier, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Hands the given Guid sequence to the repository's KeepRangeAsync, wrapped in the same
        /// own-or-join transaction handling as the other writes.
        /// </summary>
        public static async Task<BusinessLayer.ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> select, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            BusinessLayer.ReturnedSaveFuncInfo ret = new BusinessLayer.ReturnedSaveFuncInfo();


            try
            {

                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICASHIER.KeepRangeAsync(select, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// Static form of RemoveAsync: it takes the Guid and the status explicitly, so it can set a
        /// cashier active with true as well as inactive with false.
        /// </summary>
        public static async Task<BusinessLayer.ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            BusinessLayer.ReturnedSaveFuncInfo ret = new BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICASHIER.ChangeStatusAsync(guid, status, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }
            return ret;
        }














        /// <summary>
        /// No transaction and no error handling: the repository's answer for the user name and Guid
        /// pair is returned as is, and any exception surfaces through the returned task.
        /// </summary>
        public static Task<bool> CheckUserName(string uName, Guid _guid)
        {
            return ClsCache.StaticCache.CacheRepository.ICASHIER.CheckUserNameAsync(uName, _guid);
        }
    }

}
