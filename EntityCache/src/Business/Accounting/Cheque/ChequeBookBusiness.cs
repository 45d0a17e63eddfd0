/*
 * Represents a cheque book record and sends every read and write for it to the repository at
 * ClsCache.StaticCache.CacheRepository.IChequeBook. Reads hand back the repository's results as
 * they are. Each write method wraps a single repository call in a transaction named by tranName
 * and reports the outcome in a ReturnedSaveFuncInfo instead of throwing. When tranName is empty,
 * the method opens, commits or rolls back a transaction of its own. When a name is given, it only
 * joins that transaction and leaves the commit to the caller, so several writes can be grouped
 * under one name.
 */
using Entities.Interfaces.Accounting.Cheque;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Business.Accounting.Cheque
{
    public class ChequeBookBusiness : PacketParser.Entities.Serializable<ChequeBookBusiness>, IChequeBook, PacketParser.Entities.IHasGuid
    {


        #region Constructors

        #endregion


        #region Properties

        public Guid Guid { get; set; }

        public string SerialNumber { get; set; }

        public Guid BankGuid { get; set; }

        /// <summary>
        /// Filled with the local DateTime.Now when the object is constructed.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;

        public Boolean IsSaderShode { get; set; }

        #endregion

        #region Methodes

        public async static Task<List<ChequeBookBusiness>> GetAllAsync(Guid? bankGuid = null)
        {

            return await ClsCache.StaticCache.CacheRepository.IChequeBook.GetAllAsync(bankGuid: bankGuid);

        }

        public static List<ChequeBookBusiness> GetAll(Guid? bankGuid = null)
        {
            // Blocks the calling thread until GetAllAsync finishes and runs its continuations
            // inside a Nito.AsyncEx single-threaded context. This lets synchronous callers use the
            // async repository without waiting on a captured UI or request context.
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllAsync(bankGuid));
        }

        public async static Task<ChequeBookBusiness> GetAsync(string serialNumber, Guid bankGuid)
        {

            return await ClsCache.StaticCache.CacheRepository.IChequeBook.GetAsync(serialNumber, bankGuid);

        }

        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {

            // An empty or null tranName means the caller has no open transaction, so this call
            // owns one from begin to commit or rollback.
            var autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {

                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // The repository works under tranName, so its changes join whichever transaction
                // that name refers to, this call's own or the caller's.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IChequeBook.SaveAsync(this, tryCount, tranName));


            }
            catch (Exception es)
            {
                // Failures are logged and recorded in ret instead of being rethrown, so callers
                // must check ret.HasError rather than catch exceptions.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(es);
                ret.AddReturnedValue(es);
            }
            finally
            {
                // Only a transaction this call began is ended here; with a caller-supplied name,
                // the commit or rollback is the caller's job.
                if (autoTran)
                {
                    // When the cache or its database manager is missing, neither commit nor
                    // rollback is attempted.
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        // Whatever has been added to ret decides the end. For example, if the
                        // repository call throws, AddReturnedValue(es) records it, HasError is
                        // then checked, and RollBackTransactionAsync runs under the same generated
                        // name. The rollback or commit result is itself added to ret.
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));

                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));

                    }
                }

            }

            return ret;

        }

        /// <summary>
        /// Deletes the record identified by this object's Guid property, with the same transaction
        /// handling as SaveAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {

            var autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {

                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IChequeBook.RemoveAsync(this.Guid, tryCount, tranName));


            }
            catch (Exception es)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(es);
                ret.AddReturnedValue(es);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));

                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));

                    }
                }

            }

            return ret;

        }

        /// <summary>
        /// Static form of RemoveAsync for callers that hold only the record's Guid, so no instance
        /// has to be loaded first.
        /// </summary>
        public async static Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount = 10, string tranName = "")
        {

            var autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {

                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IChequeBook.RemoveAsync(guid, tryCount, tranName));


            }
            catch (Exception es)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(es);
                ret.AddReturnedValue(es);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));

                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));

                    }
                }

            }

            return ret;

        }

        /// <summary>
        /// Reads no state of the instance it is called on. The bankGuid, null by default, is passed
        /// to the repository unchanged.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAllAsync(Guid? bankGuid = null, short tryCount = 10, string tranName = "")
        {

            var autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {

                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IChequeBook.RemoveAllAsync(bankGuid, tryCount, tranName));


            }
            catch (Exception es)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(es);
                ret.AddReturnedValue(es);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));

                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));

                    }
                }

            }

            return ret;

        }

        /// <summary>
        /// Passes number1, number2, bankGuid and isSadershode to the repository in one call under
        /// one transaction name. With its own transaction, everything that call writes commits or
        /// rolls back together.
        /// </summary>
        public async static Task<ReturnedSaveFuncInfo> SaveRangeAsync(long number1, long number2, Guid bankGuid, bool isSadershode, short tryCount = 10, string tranName = "")
        {

            var autoTran = string.IsNullOrEmpty(tranName);

            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {

                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IChequeBook.SaveRangeAsync(number1, number2, bankGuid, isSadershode, tryCount, tranName));


            }
            catch (Exception es)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(es);
                ret.AddReturnedValue(es);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));

                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));

                    }
                }

            }

            return ret;

        }

        public async static Task<long> NextSerialAsync(Guid selectedValue)
        {
            // Has no transaction or try block, so exceptions reach the caller. The repository's
            // result is converted with ParseToLong, passing 0 as its second argument.
            return PacketParser.Utilities.ParseToLong(await ClsCache.StaticCache.CacheRepository.IChequeBook.NextSerialAsync(selectedValue), 0);
        }

        #endregion


    }
}
