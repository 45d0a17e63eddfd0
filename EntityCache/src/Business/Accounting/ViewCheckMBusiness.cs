/*
 * Wraps the cache repository for received-check view rows. It saves and deletes ranges of rows
 * inside a database transaction, and it reads rows back one at a time or as a filtered list. When
 * the caller gives no transaction name, saves and deletes open their own transaction, then commit
 * or roll it back in the finally block depending on whether the accumulated result holds an error.
 * Saves also pass through a static semaphore shared by every caller of this class. The synchronous
 * Get and GetAll run their async counterparts on a Nito.AsyncEx context and block until they
 * finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace EntityCache.Business.Accounting
{
    public class ViewCheckMBusiness : PacketParser.Entities.Serializable<ViewCheckMBusiness>, PacketParser.Entities.IViewCheckM, PacketParser.Entities.IHasGuid
    {
        /// <summary>
        /// Holds a single permit, so only one SaveRangeAsync at a time runs its begin, save and
        /// commit steps. Each acquire is paired with the Release in the finally block.
        /// </summary>
        private static SemaphoreSlim _databaseSemaphore = new SemaphoreSlim(1, 1);
        #region Properties
        public System.Guid Guid { get; set; }
        public string BankName { get; set; }
        public decimal Price { get; set; }
        public System.Int16 Status { get; set; }
        public string STName { get; set; }
        public string DateSanad { get; set; }
        public System.DateTime DateSanadM { get; set; }
        public string DateCheck { get; set; }
        public System.DateTime DateCheckM { get; set; }
        public string DateBargashtORVosol { get; set; }
        public System.DateTime DateBargashtORVosolM { get; set; }
        public string DateToPlace { get; set; }
        public string Place { get; set; }
        public string Description { get; set; }
        public string Number { get; set; }
        public int IDSanad { get; set; }
        public System.Guid GuidSanad { get; set; }
        public System.Guid PardakhtGuid { get; set; }
        public bool Personal { get; set; }
        public string HesabNum { get; set; }
        public string CustomerFullName { get; set; }
        public bool Aval2re { get; set; }
        public long PoshtNomreh { get; set; }
        public System.Guid VisitorGuid { get; set; }
        public System.DateTime Modified { get; set; }
        public bool IsChecked { get; set; }

        private ReceptionBusiness _reception = null;
        /// <summary>
        /// Resolves the reception in two lookups: first the receipt check row keyed by GuidSanad,
        /// then the reception named by that row's MasterGuid. Returns null when no check row
        /// exists, and also when either lookup throws, after logging the exception.
        /// </summary>
        public ReceptionBusiness Reception 
        { 
            get
            {
                try
                {
                    if (_reception != null) return _reception;
                
                    var checkM = ReceptionCheckBusiness.Get(GuidSanad);
                    if (checkM != null)
                    {
                        return ReceptionBusiness.Get(checkM.MasterGuid);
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

        /// <summary>
        /// Joins Number, DateCheck and BankName into display text. Number is dereferenced, so it
        /// must be non-null when this property is read.
        /// </summary>
        public string FullDescription
        {
            get { return "چک دریافتی شماره " + Number.ToString() + "- مورخه " + DateCheck + "- بانک " + BankName; }
        }
        #endregion Properties

        #region Metods

        /// <summary>
        /// An empty tranName means this call owns the transaction: it names one with a fresh Guid
        /// and commits or rolls it back itself. With a supplied name the caller's transaction is
        /// used and left open for the caller to finish.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<ViewCheckMBusiness> map, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                await _databaseSemaphore.WaitAsync();
                if (autoTran)
                    ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName));
                // If beginning the transaction failed, the method stops before saving. The return
                // still runs the finally block, which rolls back and releases the semaphore.
                if (ret.HasError) return ret;

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IViewCheckMRepository.SaveRangeAsync(map, 3, tranName));
            }
            catch (Exception exception)
            {
                // Exceptions are logged and added to ret, so a throw leads to a rollback.
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                ret.AddReturnedValue(exception);
            }
            finally
            {
                if (autoTran)
                {
                    // Lets the finally block run without throwing when the static cache or its
                    // database manager is absent. In that case neither commit nor rollback is
                    // attempted.
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
                // Runs on every path, including the early return, so the next waiting save can
                // enter.
                _databaseSemaphore.Release();
            }
            return ret;
        }

        /// <summary>
        /// Follows the same transaction ownership rule as SaveRangeAsync, but the delete does not
        /// wait on the semaphore.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> DeleteRangeAsync(List<Guid> eConnectionData, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName));
                if (ret.HasError) return ret;

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IViewCheckMRepository.DeleteRangeAsync(eConnectionData, 3, tranName));
            }
            catch (Exception exception)
            {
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
            }
            return ret;
        }

        /// <summary>
        /// Loads every cached row and filters in memory. Each bound of the date range is optional:
        /// a missing bound is open, and present bounds are inclusive against DateCheckM. For
        /// example, date1 set and date2 null keeps every row whose DateCheckM is at or after date1.
        /// Any exception is logged and yields an empty list.
        /// </summary>
        public static async Task<List<ViewCheckMBusiness>> GetAllAsync(string search, CancellationTokenSource token, ENUMCheck? status = null, DateTime? date1 = null, DateTime? date2 = null)
        {
            try
            {
                return (await ClsCache.StaticCache.CacheRepository.IViewCheckMRepository.GetAllAsync()).Where(p =>
                {
                    var inRange = (date1 == null && date2 == null)
                                  || (date1 != null && date2 != null && p.DateCheckM >= date1 && p.DateCheckM <= date2)
                                  || (date1 != null && date2 == null && p.DateCheckM >= date1)
                                  || (date1 == null && date2 != null && p.DateCheckM <= date2);
                    if (!inRange)
                        return false;

                    // Substring match, case-sensitive; a null text field simply does not match.
                    if (string.IsNullOrEmpty(search) ||
                        (p.BankName?.Contains(search) == true || p.Price.ToString().Contains(search) || p.Place?.Contains(search) == true || p.HesabNum?.Contains(search) == true || p.Number?.Contains(search) == true || p.CustomerFullName?.Contains(search) == true))
                    {
                        // The status filter applies only to rows that passed both the date test
                        // and the text test. The enum is cast to short, turned to text and parsed
                        // back before it is compared with Status.
                        if (status != null)
                            return p.Status == Utilities.ParseToShort(((short)status.Value).ToString());
                        return true;
                    }

                    return false;
                }).ToList();
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                return new List<ViewCheckMBusiness>();
            }
        }

        /// <summary>
        /// Blocks the calling thread until GetAllAsync completes. Failures are already caught
        /// inside, so on error this returns an empty list.
        /// </summary>
        public static List<ViewCheckMBusiness> GetAll(string search, CancellationTokenSource token, ENUMCheck? status = null, DateTime? date1 = null, DateTime? date2 = null)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => (GetAllAsync(search, token, status, date1, date2)));
        }

        /// <summary>
        /// Has no catch, so repository exceptions reach the caller.
        /// </summary>
        public static async Task<ViewCheckMBusiness> GetAsync(Guid guid)
        {
            return await ClsCache.StaticCache.CacheRepository.IViewCheckMRepository.GetAsync(guid);
        }

        public static ViewCheckMBusiness Get(Guid guid)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => (GetAsync(guid)));
        }
        #endregion
    }


}
