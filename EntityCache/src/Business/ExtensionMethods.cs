/*
 * Adds an extension that writes AccGlobalSettings through LocalSettingBusiness, inside a
 * transaction that it opens and finishes itself unless the caller names one.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Settings.Accounting;
using System;
using System.Threading.Tasks;

namespace EntityCache.Business
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Stores the settings as one local setting, keyed by the type name, with the value from
        /// setting.ToString(). A later save with the same key holds the new value. The transaction
        /// rules match DescBusiness.SaveAsync.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveAsync(this AccGlobalSettings setting, short tryCount = 10,
            string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            // A fresh Guid name marks a transaction that this method owns and must commit or roll
            // back itself.
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                var item = new LocalSettingBusiness();
                item.Key = nameof(AccGlobalSettings);
                // The stored value is only what ToString returns, so any field left out of that
                // text is not kept.
                item.Value = setting.ToString();
                // tranName is never empty here, and the inner save gets the same name that was
                // begun above or supplied by the caller.
                ret.AddReturnedValue(await item.SaveAsync(tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    // ret holds both the inner save's result and any caught exception, and its
                    // HasError flag chooses rollback over commit.
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }

            return ret;
        }
    }
}
