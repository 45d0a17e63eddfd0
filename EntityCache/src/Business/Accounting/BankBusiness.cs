/*
 * Keeps a bank record in step with its linked general-ledger detail ("tafsil") record and persists
 * both through the shared cache repository. Static members read banks by Guid or code, total their
 * balances, delete rows and change status. Instance members validate, save or mark a bank
 * inactive. Every write method either joins a transaction named by the caller or opens its own
 * under a generated name, then commits or rolls it back in a finally block according to the
 * accumulated HasError flag. SaveFromTafsil runs the other way, building banks from detail records
 * and saving each one inside a single shared transaction.
 */
using EntityCache.Core;
using PacketParser.BusinessLayer;
using PacketParser.DefaultsCoding;
using PacketParser.Entities;
using PacketParser.Entities.Accounting;
using PacketParser.Entities.Interfaces.Accounting;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Nito.AsyncEx;
using PacketParser;

namespace EntityCache.Business.Accounting
{
    public class BankBusiness : Serializable<BankBusiness>, IBank, IHasGuid
    {

        /// <summary>
        /// Starts false for new instances; no member here reads it.
        /// </summary>
        public bool IsPos { get; set; } = false;

        public long Code { get; set; }
        public Guid Guid { get; set; }
        public string Name { get; set; }

        public string Shobe { get; set; }
        public string ShobeCode { get; set; }
        public string HesabNo { get; set; }
        public string HesabType { get; set; }
        /// <summary>
        /// Read-only balance taken from the linked detail record. Each read rebuilds that record
        /// through the Tafsil property, which may query the repository. Yields 0 when the record is
        /// null, which happens when the lookup throws.
        /// </summary>
        public decimal Account
        {
            get { return this.Tafsil?.Account ?? 0; }
        }
        public string Tel1 { get; set; }
        public string Tel2 { get; set; }
        public string Fax { get; set; }
        public string Description { get; set; }
        public bool Manfi { get; set; }
        public string DarandeName { get; set; }
        public string DarandeTel { get; set; }
        public string DarandeADD { get; set; }
        public string VName { get; set; }
        public string VFName { get; set; }
        public string VShenas { get; set; }
        public string VMeli { get; set; }
        public string VPosti { get; set; }
        public string VTel { get; set; }
        public string VAdd { get; set; }

        public string ParentFullCode { get; set; }
        public EnumConnectionType ConnectionType { get; set; }
        public long PortSpeed { get; set; }

        /// <summary>
        /// New banks start active. The instance RemoveAsync makes a bank inactive rather than
        /// deleting its row.
        /// </summary>
        public bool Status { get; set; } = true;

        public DateTime Modified { get; set; } = DateTime.Now;

        public DateTime DateM { get; set; } = DateTime.Now;

        public double PosMultiplier { get; set; }

        public string PortName { get; set; } = "";

        /// <summary>
        /// Defaults to the banks detail level. CheckValidationAsync rejects Guid.Empty here and
        /// uses this level to range-check Code.
        /// </summary>
        public Guid TafsilLevelGuid { get; set; } = ParentDefaults.TafsilLevelGuids.Banks;

        /// <summary>
        /// Left out of Json.NET serialization. Each access calls tafsil() again, so every read
        /// returns a freshly loaded or freshly built object.
        /// </summary>
        [JsonIgnoreAttribute]
        TafsilBusiness Tafsil => tafsil(this.Guid);
        /// <summary>
        /// Loads the detail record by guid, or creates one if none exists, then overwrites its
        /// identity, name, status, level, description and HesabType from this bank. An existing
        /// record keeps only the fields not copied here. Returns null after logging if anything
        /// throws.
        /// </summary>
        TafsilBusiness tafsil(Guid guid)
        {
            try
            {
                //Tafsil
                TafsilBusiness tafsil = TafsilBusiness.Get(guid);
                if (tafsil == null)
                {
                    // A newly created record takes DateM from the bank. A record that already
                    // exists keeps its own DateM.
                    tafsil = new TafsilBusiness();
                    tafsil.DateM = DateM;
                }
                tafsil.Guid = Guid;
                tafsil.Code = Code;
                tafsil.HType = PacketParser.Entities.HesabType.Banks;
                tafsil.Modified = DateTime.Now;
                tafsil.Name = Name;
                tafsil.Status = Status;
                tafsil.TafsilLevelGuid = TafsilLevelGuid;
                tafsil.Description = Description;
                return tafsil;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Tafsil");
                return null;
            }

        }

        /// <summary>
        /// Blocking wrapper. AsyncContext.Run pumps the async call on a private context until it
        /// completes.
        /// </summary>
        public static List<BankBusiness> GetAll()
        {
            return AsyncContext.Run(() => GetAllAsync());
        }

        public static Task<List<BankBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IBank.GetAllAsync();
        }

        /// <summary>
        /// Deletes the row for guid outright, unlike the instance RemoveAsync. With an empty
        /// tranName a transaction is opened and closed here. Otherwise the caller's transaction is
        /// used and left open for the caller to finish.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, Int16 tryCount = 10, string tranName = "")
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
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }

                // AddReturnedValue merges the repository result, so any error it reports sets
                // HasError and leads to a rollback in finally.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IBank.RemoveAsync(guid, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                // Skips commit and rollback when the cache or its database manager is gone, so the
                // finally block cannot throw on a disposed cache.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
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
            return ret;
        }
        /// <summary>
        /// Looks up by Guid. The overload below looks up by the numeric code.
        /// </summary>
        public static Task<BankBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IBank.GetAsync(guid);
        }

        public static Task<BankBusiness> GetAsync(long code)
        {
            return ClsCache.StaticCache.CacheRepository.IBank.GetAsync(code);
        }


        public static BankBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => GetAsync(guid));
        }

        public static BankBusiness Get(Int64 code)
        {
            return AsyncContext.Run(() => GetAsync(code));
        }
        /// <summary>
        /// Runs validation, then saves the detail record, then saves the bank, all in one
        /// transaction, stopping at the first step that reports an error. A return inside try still
        /// passes through finally, so a validation or detail-save failure rolls back the
        /// transaction this method opened.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(Int16 tryCount = 10, string tranName = "")
        {
            ReturnedSaveFuncInfo res = new ReturnedSaveFuncInfo();
            bool autoCommitTran = string.IsNullOrEmpty(tranName);
            if (autoCommitTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            // As in the remove and status methods, a generated name is begun here and committed or
            // rolled back in finally.
            try
            {
                if (autoCommitTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                res.AddReturnedValue(await CheckValidationAsync());
                if (res.HasError)
                {
                    return res;
                }
                // Tafsil builds a new object on each access, so the object passed to SaveAsync on
                // the next line is not the one stamped here.
                this.Tafsil.Modified = DateTime.Now;
                // The detail record is written before the bank. A failure here means the bank row
                // is never written.
                res.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITafsil.SaveAsync(this.Tafsil, tryCount, tranName));
                if (res.HasError)
                {
                    return res;
                }
                this.Modified = DateTime.Now;
                // Writes this bank under the same transaction name, so it commits or rolls back
                // together with the detail record.
                res.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IBank.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                res.AddReturnedValue(e);
            }
            finally
            {
                if (autoCommitTran)
                {
                    if (res.HasError)
                    {
                        res.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        res.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Soft delete. It only sets status to false for this bank's Guid through ChangeStatusAsync
        /// and keeps the row. The transaction handling matches the static RemoveAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(Int16 tryCount = 10, string tranName = "")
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
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IBank.ChangeStatusAsync(this.Guid, false, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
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
            return ret;
        }
        /// <summary>
        /// Delegates the whole sum to the repository. No arithmetic happens in this class.
        /// </summary>
        public static Task<decimal> TotalAccountAsync()
        {
            return ClsCache.StaticCache.CacheRepository.IBank.TotalAccountAsync();
        }
        public static decimal TotalAccount()
        {
            return AsyncContext.Run(TotalAccountAsync);
        }

        /// <summary>
        /// Sets the status flag of the bank with the given guid. It follows the same begin, commit
        /// or rollback pattern as the other write methods.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, Int16 tryCount = 10, string tranName = "")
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
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IBank.ChangeStatusAsync(guid, status, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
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
            return ret;
        }

        /// <summary>
        /// Applies checks only when the cache source is Source1; for any other source it returns an
        /// empty, error-free result. The checks run in order (empty Guid, empty detail level, code
        /// outside the level's range), and the first failure returns one error message. An
        /// exception is logged and turned into an error result instead of being rethrown.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> CheckValidationAsync()
        {
            try
            {
                if (ClsCache.StaticCache.Source != ENSource.Source1)
                {
                    return new ReturnedSaveFuncInfo();
                }
                var result = new ReturnedSaveFuncInfo();
                if (this.Guid == Guid.Empty)
                {
                    result.AddReturnedValue(ReturnedState.Error, "شناسه تهی");
                    return result;
                }

                if (this.TafsilLevelGuid == Guid.Empty)
                {
                    result.AddReturnedValue(ReturnedState.Error, "گروه تفصیلی انتخاب نشده است");
                    return result;
                }



                // Code is passed as text. For example, Code 1005 is checked as "1005" against the
                // code range of TafsilLevelGuid.
                if (!await TafsilBusiness.IsCodeTafsilInRangeAsync(this.Code.ToString(), this.TafsilLevelGuid))
                {
                    result.AddReturnedValue(ReturnedState.Error, "کد  وارد شده در بازه کد گروه تفصیلی نمی باشد");
                    return result;
                }



                return result;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
        }


        /// <summary>
        /// Turns detail records into banks and saves each one inside one shared transaction.
        /// Entries that are null, or whose HesabType is not Banks, are skipped. The loop does not
        /// stop when one save reports an error; results pile up in ret, and in auto mode a single
        /// error rolls back every bank saved here.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveFromTafsil(List<TafsilBusiness> lstHesabsListTafsil, Int16 tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            var ret = new ReturnedSaveFuncInfo();
            // Progress marker for the error log. It stays -200 before the transaction is begun,
            // becomes 1 once the loop starts, 2 before building a bank and 3 before saving it.
            int line = -200;
            try
            {
                // Returns an error result when the cache is missing or disposed. A null cache
                // counts as disposed through the ?? true fallback.
                if (ClsCache.StaticCache?.DatabaseManager == null || (ClsCache.StaticCache?.IsDisposed ?? true))
                {
                    return ret.AddError("cache is disposed!");
                }


                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                line = 1;
                foreach (var Tafsil in lstHesabsListTafsil)
                {
                    if (Tafsil == null || Tafsil.HType != PacketParser.Entities.HesabType.Banks)
                    {
                        continue;
                    }
                    line = 2;
                    BankBusiness scBankNotLastBussiness = await CreateBankObjectAsync(Tafsil);
                    line = 3;
                    // Passing tranName makes each SaveAsync join this transaction instead of
                    // opening and committing its own.
                    ret.AddReturnedValue(await scBankNotLastBussiness.SaveAsync(tryCount, tranName));

                }
            }
            catch (Exception ex)
            {
                // Logs the exception twice: first with the progress marker and whether the
                // database manager was null, then on its own.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"line={line}//ClsCache.StaticCache.DatabaseManager is null:{ClsCache.StaticCache?.DatabaseManager == null}");
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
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
            return ret;
        }
        /// <summary>
        /// Reuses the stored bank with the same Guid, if any, so bank-only fields such as Shobe or
        /// HesabNo survive. It then copies the fields shared with the detail record. Modified is
        /// copied too, but SaveAsync replaces it with the current time. Returns null after logging
        /// on an exception.
        /// </summary>
        private static async Task<BankBusiness> CreateBankObjectAsync(TafsilBusiness tafsilBusiness)
        {
            try
            {
                BankBusiness scBankNotLastBussiness = await BankBusiness.GetAsync(tafsilBusiness.Guid) ?? new BankBusiness();
                scBankNotLastBussiness.Guid = tafsilBusiness.Guid;
                scBankNotLastBussiness.Code = tafsilBusiness.Code;
                scBankNotLastBussiness.DateM = tafsilBusiness.DateM;
                scBankNotLastBussiness.Description = tafsilBusiness.Description;
                scBankNotLastBussiness.Name = tafsilBusiness.Name;
                scBankNotLastBussiness.Status = tafsilBusiness.Status;
                scBankNotLastBussiness.TafsilLevelGuid = tafsilBusiness.TafsilLevelGuid;
                scBankNotLastBussiness.Modified = tafsilBusiness.Modified;
                return scBankNotLastBussiness;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

    }
}
