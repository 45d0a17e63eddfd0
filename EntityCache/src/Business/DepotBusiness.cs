/*
 * Exposes depot records (name, description, status and the Manfi flag) as a business object whose
 * persistence and lookups go through StaticCache.CacheRepository.IDepot. Each write method follows
 * one pattern: with no transaction name it generates one, begins a transaction on
 * StaticCache.DatabaseManager, calls the repository, and in finally commits or rolls back
 * depending on whether the ReturnedSaveFuncInfo holds an error. When the caller supplies a name,
 * the caller owns the transaction and the method only forwards the name and reports results.
 * Exceptions are logged and folded into the returned info rather than rethrown, and Get and GetAll
 * block on their async counterparts.
 */
using EntityCache.Entities;
using Nito.AsyncEx;
using Ninject;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    public class DepotBusiness : Serializable<Depot>, IDepot, IHasGuid
    {

        #region رابط کاربری تصمیم گیر

        
        public static int DbCount { get; }
        #region Public Property

        /// <summary>
        /// Identity key; RemoveAsync sends only this value, not the whole object, to the
        /// repository.
        /// </summary>
        public Guid Guid { get; set; }


        private string _description;
        /// <summary>
        /// Every assigned value passes through FixString, so the stored text may differ from what
        /// the caller assigned.
        /// </summary>
        public string Description { get { return _description; } set { _description = value.FixString(); } }
        public bool Manfi { get; set; }


        private string _name;
        /// <summary>
        /// Normalised through FixString the same way as Description.
        /// </summary>
        public string Name { get { return _name; } set { _name = value.FixString(); } }
        public bool Status { get; set; }

        #endregion

        #region Public Method        

        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // An empty or null tranName means this call owns the transaction: it makes a fresh
            // GUID name, begins the transaction and later commits or rolls it back. A non-empty
            // name joins a transaction the caller began and must finish.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

			ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                // Begin sits inside the try, so a failure to open the transaction is logged and
                // returned like any other error.
                if (autoTran)                
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                
                // AddReturnedValue merges the repository result into ret, so an error reported by
                // the repository sets HasError even though no exception is thrown.
                ret.AddReturnedValue(await StaticCache.CacheRepository.IDepot.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
				// The exception is logged and added to ret instead of being rethrown; callers must
				// inspect the returned info to detect failure.
				WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Finally runs on both success and failure. HasError chooses rollback over commit,
                // and the result of that step is merged into ret as well. For example, if the
                // repository returns an error, HasError is true and RollBackTransactionAsync runs
                // with the generated name.
                if (autoTran && StaticCache?.DatabaseManager != null)                
                    ret.AddReturnedValue(ret.HasError ? await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName) : await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                
            }
            return ret;
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)                
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                
                // Removes by this instance's Guid only; the other field values play no part.
                ret.AddReturnedValue(await StaticCache.CacheRepository.IDepot.RemoveAsync(Guid, tryCount, tranName));
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)                
                    ret.AddReturnedValue(ret.HasError ? await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName) : await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                
            }
            return ret;
        }

        /// <summary>
        /// Static, so the same transaction pattern applies without an instance; the id sequence is
        /// passed to the repository unchanged.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)                
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                
                ret.AddReturnedValue(await StaticCache.CacheRepository.IDepot.KeepRangeAsync(items, tryCount, tranName));
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)                
                    ret.AddReturnedValue(ret.HasError ? await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName) : await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                
            }
            return ret;
        }

        /// <summary>
        /// Sends only the id and the new status to the repository; no DepotBusiness already held in
        /// memory has its Status changed by this method.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)                
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                
                ret.AddReturnedValue(await StaticCache.CacheRepository.IDepot.ChangeStatusAsync(guid, status, tryCount, tranName));
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)                
                    ret.AddReturnedValue(ret.HasError ? await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName) : await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                
            }
            return ret;
        }

        /// <summary>
        /// Blocks the calling thread until GetAsync finishes, running it inside AsyncContext's
        /// single-threaded context.
        /// </summary>
        public static DepotBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => GetAsync(guid));
        }

        public static Task<DepotBusiness> GetAsync(Guid guid)
        {
            return StaticCache.CacheRepository.IDepot.GetAsync(guid);
        }


        public static Task<DepotBusiness> GetByNameAsync(string name)
        {
            return StaticCache.CacheRepository.IDepot.GetByNameAsync(name);
        }


        #endregion

        #endregion

        #region Crud
        /// <summary>
        /// Same ownership rule as SaveAsync: passing a tranName leaves the commit or rollback to
        /// the caller.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                
                ret.AddReturnedValue(await StaticCache.CacheRepository.IDepot.RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                    ret.AddReturnedValue(ret.HasError ? await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName) : await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));

            }
            return ret;
        }

        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<DepotBusiness> items, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            // Generated names here put a Depot_SaveRange_ prefix before the GUID, while the other
            // methods use the bare GUID.
            if (autoTran) 
                tranName = "Depot_SaveRange_" + Guid.NewGuid().ToString();
            
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                
                // The whole sequence goes to the repository in one call under a single transaction
                // name, so with an owned transaction one error rolls back the entire batch.
                ret.AddReturnedValue(await StaticCache.CacheRepository.IDepot.SaveRangeAsync(items, tryCount, tranName));
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                    ret.AddReturnedValue(ret.HasError ? await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName) : await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                
            }
            return ret;
        }
        #endregion

        #region Extra
        /// <summary>
        /// همه رو گرفت مجهز به کش
        /// </summary>
        /// <returns></returns>
        public static Task<List<DepotBusiness>> GetAllAsync()
        {
            return StaticCache.CacheRepository.IDepot.GetAllAsync();
        }
        /// <summary>
        /// Synchronous wrapper that blocks until GetAllAsync completes.
        /// </summary>
        public static List<DepotBusiness> GetAll()
        {
            return AsyncContext.Run(() => GetAllAsync());
        }
        #endregion
        /// <summary>
        /// Set to local time when the object is constructed; nothing in this class updates it
        /// afterwards.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
        /// <summary>
        /// The result follows whichever user is current in UserAccBusiness at the moment of the
        /// call, not any depot held by this class.
        /// </summary>
        public static Guid DefaultDepotGuid()
        {
            return EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.DepotGuid;
        }
    }
}
