/*
 * Wraps the cache repository for paid-check view rows. Saves run under a class-wide semaphore and,
 * when no transaction name is given, inside a transaction the method opens and then commits or
 * rolls back. Deletes go straight to the repository. GetAll applies an optional text search first
 * and then an optional status filter. The synchronous Get and GetAll block on their async
 * counterparts through AsyncContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace EntityCache.Business.Accounting
{
    public class ViewCheckShBusiness : PacketParser.Entities.Serializable<ViewCheckShBusiness>, PacketParser.Entities.IViewCheckSh, PacketParser.Entities.IHasGuid
    {
        /// <summary>
        /// This static field belongs to this class alone, so saves here are not serialized against
        /// saves of ViewCheckMBusiness.
        /// </summary>
        private static SemaphoreSlim _databaseSemaphore = new SemaphoreSlim(1, 1);
        #region Properties
        public System.Guid Guid { get; set; }
        public string Number { get; set; }
        public decimal Price { get; set; }
        public short Status { get; set; }
        public string DateSarresid { get; set; }
        public string BankName { get; set; }
        public string ST { get; set; }
        public string CustomerFullName { get; set; }
        public string PardakhtDate { get; set; }
        public int IDSanad { get; set; }
        public Guid GuidSanad { get; set; }
        public bool Aval2re { get; set; }
        public DateTime DateSarresidM { get; set; }
        public string PardakhtDesc { get; set; }
        public DateTime Modified { get; set; }
        public bool IsChecked { get; set; }

        private PardakhtBusiness _pardakht = null;
        /// <summary>
        /// Resolves in two lookups: the paid check row keyed by GuidSanad, then the payment named
        /// by that row's MasterGuid. Returns null when the check row is missing or when a lookup
        /// throws, after logging.
        /// </summary>
        public PardakhtBusiness PardakhtObj
        {
            get { 
                try
                {
                    if (_pardakht != null) return _pardakht;
                    
                    var checkM = PardakhtCheckShBusiness.Get(GuidSanad, true);
                    if (checkM != null)
                    {
                        return PardakhtBusiness.Get(checkM.MasterGuid, false);
                    }
                    return null;
                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    return null;
                }
            }
        }
        #endregion Properties

        #region Metods

        /// <summary>
        /// An empty tranName makes this call create, commit or roll back its own transaction. A
        /// supplied name joins the caller's transaction and leaves finishing it to the caller.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<ViewCheckShBusiness> viewCheckShBusinesses, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                await _databaseSemaphore.WaitAsync();
                if (autoTran)
                    ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName));
                // When beginning the transaction failed, nothing is saved. The finally block still
                // rolls back and releases the semaphore.
                if (ret.HasError) return ret;

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IViewCheckShRepository.SaveRangeAsync(viewCheckShBusinesses, 3, tranName));
            }
            catch (Exception exception)
            {
                // The exception is recorded in the result, so the transaction is rolled back.
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                ret.AddReturnedValue(exception);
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
                // Runs on every exit path, including the early return.
                _databaseSemaphore.Release();
            }
            return ret;
        }

        /// <summary>
        /// Passes an empty transaction name straight to the repository, with no semaphore and no
        /// try/catch, so exceptions reach the caller.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> DeleteRangeAsync(List<Guid> eConnectionData)
        {
            return await ClsCache.StaticCache.CacheRepository.IViewCheckShRepository.DeleteRangeAsync(eConnectionData, 3, "");
        }

        /// <summary>
        /// Null text fields are treated as empty strings, so they match only an empty search.
        /// Unlike the received-check listing, this takes no date range. Any exception is logged and
        /// yields an empty list.
        /// </summary>
        public static async Task<List<ViewCheckShBusiness>> GetAllAsync(string search, CancellationTokenSource token, ENCheckSHStatus? Status = null)
        {
            try
            {
                var ret = await ClsCache.StaticCache.CacheRepository.IViewCheckShRepository.GetAllAsync();

                if (!string.IsNullOrEmpty(search))
                    ret = ret.Where(p => (((p.BankName ?? "").Contains(search) || (p.CustomerFullName ?? "").Contains(search))
                    || ((p.Number ?? "").Contains(search) || p.Price.ToString().Contains(search) || (p.PardakhtDesc ?? "").Contains(search))
                    )).ToList();

                // Casts the enum directly to short and compares it with each row's Status.
                if (Status != null)
                    ret = ret.Where(p => p.Status == (short)Status).ToList();

                return ret;
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                return new List<ViewCheckShBusiness>();
            }
        }

        /// <summary>
        /// Blocks until GetAllAsync finishes. Errors are caught inside, so on failure this returns
        /// an empty list.
        /// </summary>
        public static List<ViewCheckShBusiness> GetAll(string search, CancellationTokenSource token, ENCheckSHStatus? Status = null)
        {
            return AsyncContext.Run(() => (GetAllAsync(search, token, Status)));
        }

        /// <summary>
        /// Has no catch, so repository exceptions propagate to the caller.
        /// </summary>
        public static async Task<ViewCheckShBusiness> GetAsync(Guid guid)
        {
            return await ClsCache.StaticCache.CacheRepository.IViewCheckShRepository.GetAsync(guid);
        }

        /// <summary>
        /// Blocks the calling thread on GetAsync and returns its result.
        /// </summary>
        public static ViewCheckShBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => (GetAsync(guid)));
        }
        #endregion
    }

}
