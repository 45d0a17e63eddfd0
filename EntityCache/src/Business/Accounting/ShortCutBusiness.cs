/*
 * Holds one shortcut entry for a form and persists it through
 * StaticCache.CacheRepository.ShortCut. Lookups are async statics, by Guid or by form name plus
 * shortcut name. Save and remove follow one pattern. Without a transaction name, they open their
 * own transaction under a new GUID name, then commit it or roll it back. With a name, they run
 * inside the caller's transaction and leave ending it to the caller. Failures are logged to
 * WebErrorLog and returned inside ReturnedSaveFuncInfo.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Core;
using PacketParser.Entities;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces.Accounting;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting
{
    public class ShortCutBusiness : Serializable<ShortCutBusiness> , IShortCut
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string FormName { get; set; }
        public string Name { get; set; }
        public int ShortCutKey { get; set; }
        public string Func { get; set; }
        public Guid CashierGuid { get; set; }
        public string Description { get; set; }
        public string BackColor { get; set; }
        public string ForeColor { get; set; }
        public string ImageSrc { get; set; }
        public bool Enable { get; set; }
        public bool Visable { get; set; }
        public short SubItems { get; set; }

        static public async Task<List<ShortCutBusiness>> GetAllAsync()
        {
            return await StaticCache.CacheRepository.ShortCut.GetAllAsync();
        }

        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // An empty or null tranName makes this call the transaction owner. A supplied name
            // means an outer caller has already begun the transaction and will commit or roll it
            // back.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                // Begins a transaction only when this call owns it. The repository save runs under
                // tranName either way.
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await StaticCache.CacheRepository.ShortCut.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // The exception is folded into ret, so the caller gets a result object rather than
                // an exception.
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Commit or rollback happens only for an owned transaction, and its own result is
                // appended to ret.
                if (autoTran)
                {
                    if (StaticCache.DatabaseManager != null)
                    {
                        // Any error collected so far, from the repository or from the catch,
                        // causes a rollback instead of a commit.
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }
            return ret;
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // Removal here goes through the repository's RemoveAsync by this instance's Guid
                // rather than through a status change.
                ret.AddReturnedValue(await StaticCache.CacheRepository.ShortCut.RemoveAsync(Guid, tryCount, tranName));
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
                    if (StaticCache.DatabaseManager != null)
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

        static public async Task<ShortCutBusiness> GetAsync(Guid guid)
        {
            return await StaticCache.CacheRepository.ShortCut.GetAsync(guid);
        }

        /// <summary>
        /// A second way to find an entry besides its Guid: the pair of form name and shortcut name
        /// is passed to the repository as given.
        /// </summary>
        static public async Task<ShortCutBusiness> GetAsync(string formName, string name)
        {
            return await StaticCache.CacheRepository.ShortCut.GetAsync(formName, name);
        }
    }
}
