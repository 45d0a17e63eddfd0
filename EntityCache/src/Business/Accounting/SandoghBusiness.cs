/*
 * Holds a sandogh record and keeps it paired with a TafsilBusiness entry that shares its Guid,
 * Code, Name and Status, with HType set to HesabType.sandogh. Reads go through
 * StaticCache.CacheRepository.ISandogh, and synchronous wrappers block on the async versions
 * through AsyncContext.Run. Writes share one transaction pattern: with no tranName, a method opens
 * a transaction under a fresh Guid string and commits or rolls it back in finally based on
 * ReturnedSaveFuncInfo.HasError; with a tranName, the caller owns the transaction. SaveAsync
 * validates first, then writes the tafsil entry before the sandogh row, and SaveFromTafsil builds
 * and saves sandogh records from a tafsil list inside one shared transaction.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Core;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using Nito.AsyncEx;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    /// <summary>
    /// Guid is the key that links each instance to its tafsil entry and is used for lookups, status
    /// changes and saves.
    /// </summary>
    public class SandoghBusiness : Serializable<SandoghBusiness>, ISandogh, IHasGuid
    {

        public long Code { get; set; }

        public Guid Guid { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Balance is read from the linked tafsil entry and falls back to zero when the Tafsil
        /// getter returns null after logging an exception.
        /// </summary>
        public decimal Account
        {
            get { return Tafsil?.Account ?? decimal.Zero; }
        }

        public bool Manfi { get; set; }

        /// <summary>
        /// Defaults to the construction time and is refreshed by SaveAsync before writing;
        /// CreateSandoghObjectAsync overwrites it with the tafsil entry's value.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;

        /// <summary>
        /// New instances start active; RemoveAsync sets this to false through the repository
        /// instead of deleting the row.
        /// </summary>
        public bool Status { get; set; } = true;

        public Guid TafsilLevelGuid { get; set; }

        /// <summary>
        /// Each read looks up the tafsil entry by this record's Guid, or creates one with DateM set
        /// to now, and then overwrites its fields from this record. Every access therefore returns
        /// a freshly fetched and rebuilt object, not a cached one. Any exception is logged and null
        /// is returned.
        /// </summary>
        private TafsilBusiness Tafsil
        {
            get
            {
                try
                {
                    var res = TafsilBusiness.Get(Guid);
                    if (res == null)
                    {
                        res = new TafsilBusiness();
                        res.DateM = DateTime.Now;
                    }
                    res.Guid = Guid;
                    res.Code = Code;
                    res.HType = HesabType.sandogh;
                    res.Modified = DateTime.Now;
                    res.Name = Name;
                    res.Status = Status;
                    res.TafsilLevelGuid = TafsilLevelGuid;
                    res.Description = Description;
                    return res;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        #region ICrud

        /// <summary>
        /// Blocks the calling thread until GetAllAsync completes, running it on an AsyncContext
        /// single-threaded context.
        /// </summary>
        public static List<SandoghBusiness> GetAll()
        {
            return AsyncContext.Run(() => GetAllAsync());
        }

        public static async Task<List<SandoghBusiness>> GetAllAsync()
        {
            return await StaticCache.CacheRepository.ISandogh.GetAllAsync();
        }

        /// <summary>
        /// Removal marks the record inactive by calling ChecngeStatusAsync with status false; it
        /// does not delete the row.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            // An empty tranName means this call owns the transaction; a non-empty one means it
            // joins a transaction that the caller began and will finish.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await StaticCache.CacheRepository.ISandogh.ChecngeStatusAsync(this.Guid, false, tryCount, tranName));

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                // A transaction is finished here only when this call owns it and the database
                // manager exists. The commit or rollback result is merged into ret, so a failed
                // commit also surfaces as an error.
                if (autoTran && StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                    {
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Looks up a record by Code, while the overload below looks one up by Guid; callers such
        /// as CreateSandoghObjectAsync check the result for null.
        /// </summary>
        public static Task<SandoghBusiness> GetAsync(long code) => StaticCache.CacheRepository.ISandogh.GetAsync(code);

        public static SandoghBusiness Get(long code) => AsyncContext.Run(() => GetAsync(code));

        public static Task<SandoghBusiness> GetAsync(Guid guid) => StaticCache.CacheRepository.ISandogh.GetAsync(guid);

        public static SandoghBusiness Get(Guid guid) => AsyncContext.Run(() => GetAsync(guid));

        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoCommitTran = string.IsNullOrEmpty(tranName);
            ReturnedSaveFuncInfo result = new ReturnedSaveFuncInfo();
            if (autoCommitTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            try
            {

                // Validation runs before a transaction is opened, and any error ends the save
                // here.
                result.AddReturnedValue(await CheckValidationAsync()); if (result.HasError) return result;
                this.Modified = DateTime.Now;
                if (autoCommitTran)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                this.Tafsil.Modified = DateTime.Now;

                // The tafsil entry is saved first; if that save fails, the sandogh row is not
                // written.
                result.AddReturnedValue(await StaticCache.CacheRepository.ITafsil.SaveAsync(this.Tafsil, tryCount, tranName)); if (result.HasError) return result;

                // The same tranName is passed to both repositories, so both writes commit or roll
                // back together.
                result.AddReturnedValue(await StaticCache.CacheRepository.ISandogh.SaveAsync(this, tryCount, tranName));

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                result.AddReturnedValue(e);
            }
            finally
            {
                // When the caller supplied tranName, nothing is committed here and the caller
                // finishes the shared transaction. Unlike RemoveAsync, this method does not merge
                // the rollback result into result.
                if (autoCommitTran)
                {
                    if (result.HasError)
                    {
                        await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName);
                    }
                    else
                    {
                        result.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }

            return result;
        }

        public async Task<ReturnedSaveFuncInfo> CheckValidationAsync()
        {
            try
            {
                // Validation is skipped, and an error-free result is returned, unless
                // StaticCache.Source is ENSource.Source.
                if (StaticCache.Source != ENSource.Source) return new ReturnedSaveFuncInfo();
                ReturnedSaveFuncInfo result = new ReturnedSaveFuncInfo();
                // Checks run in order and return at the first failure, and each failure is added
                // as ReturnedState.ObjectNull with a message.
                if (Guid == System.Guid.Empty)
                {
                    result.AddReturnedValue(ReturnedState.ObjectNull, "شناسه تهی");
                    return result;
                }
                if (this.TafsilLevelGuid == System.Guid.Empty)
                {
                    result.AddReturnedValue(ReturnedState.ObjectNull, "گروه تفصیلی انتخاب نشده است");
                    return result;
                }
                // Code is passed as its decimal string, so 1005 becomes "1005", and is checked
                // against the code range of the tafsil level named by TafsilLevelGuid.
                if (!(await TafsilBusiness.IsCodeTafsilInRangeAsync(this.Code.ToString(), this.TafsilLevelGuid)))
                {
                    result.AddReturnedValue(ReturnedState.ObjectNull, "کد  وارد شده در بازه کد گروه تفصیلی نمی باشد");
                    return result;
                }

                return result;

            }
            catch (Exception e)
            {
                // Exceptions become an error result instead of propagating, so SaveAsync stops on
                // them as it does on any failed check.
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return new ReturnedSaveFuncInfo(e);
            }
        }


        #endregion


        /// <summary>
        /// Returns the total across sandogh records as computed by the repository; TotalAccount
        /// blocks on it with AsyncContext.Run.
        /// </summary>
        public static Task<decimal> TotalAccountAsync() => StaticCache.CacheRepository.ISandogh.TotalAccountAsync();

        public static decimal TotalAccount() => AsyncContext.Run(() => TotalAccountAsync());


        /// <summary>
        /// این متد وضعیت صندوق را تغییر میدهد.
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="status"></param>
        /// <param name="tryCount"></param>
        /// <param name="tranName"></param>
        /// <returns></returns>
        public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status,short tryCount = 10, string tranName = "")
        {
            // Follows the same ownership rule as RemoveAsync, but passes the given status, true or
            // false, straight to the repository for the given guid.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                ret.AddReturnedValue(await StaticCache.CacheRepository.ISandogh.ChecngeStatusAsync(guid,status, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                    {
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// ذخیره صندوق ها بر اساس لیست حساب های تفصیلی
        /// </summary>
        /// <param name="lstHesabsListTafsil"></param>
        /// <param name="tryCount"></param>
        /// <param name="tranName"></param>
        /// <returns></returns>
        public static async Task<ReturnedSaveFuncInfo> SaveFromTafsil(List<TafsilBusiness> lstHesabsListTafsil, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }

            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (autoTran)
                {
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                // Returns an error result when there is no database manager or the cache is
                // disposed; a null StaticCache counts as disposed through the ?? true fallback.
                if (StaticCache?.DatabaseManager == null || (StaticCache?.IsDisposed ?? true))
                {
                    ret = ret.AddError("cache is disposed!");
                    return ret;
                }



                // Entries that are null or whose HType is not HesabType.sandogh are skipped, so a
                // list of three tafsil entries with one sandogh entry yields one save.
                foreach (var itemListTafsil in lstHesabsListTafsil)
                {
                    if (itemListTafsil != null && itemListTafsil.HType == HesabType.sandogh)
                    {
                        // If CreateSandoghObjectAsync returns null after logging, the SaveAsync
                        // call below throws and the catch records the exception as an error.
                        var sandoghBusiness =await CreateSandoghObjectAsync(itemListTafsil);

                        // tranName is always non-empty here, so each SaveAsync joins this
                        // transaction instead of committing on its own. The first failing item
                        // stops the loop, and when this call owns the transaction the finally
                        // block rolls back every save in the batch.
                        ret.AddReturnedValue(await sandoghBusiness.SaveAsync(tryCount, tranName));
                        if (ret.HasError)
                        {
                            return ret;
                        }
                    
                    }
                }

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
                    if (ret.HasError)
                    {
                       await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName);
                    }
                    else
                    {
                     ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Loads the sandogh record that has the tafsil entry's Guid, or starts a new one. It then
        /// copies Guid, Code, Description, Name, Status, TafsilLevelGuid and Modified from the
        /// tafsil entry. If the lookup throws, it logs the exception and returns null.
        /// </summary>
        private static async Task<SandoghBusiness> CreateSandoghObjectAsync(TafsilBusiness tafsilBusiness)
        {
            try
            {
                var result = await SandoghBusiness.GetAsync(tafsilBusiness.Guid);
                if (result == null) result = new SandoghBusiness();
               
                result.Guid = tafsilBusiness.Guid;
                result.Code = tafsilBusiness.Code;
                result.Description = tafsilBusiness.Description;
                result.Name = tafsilBusiness.Name;
                result.Status = tafsilBusiness.Status;
                result.TafsilLevelGuid = tafsilBusiness.TafsilLevelGuid;
                result.Modified = tafsilBusiness.Modified;
                return result;
            }
            catch (Exception e)
            {
                
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }
    }
}
