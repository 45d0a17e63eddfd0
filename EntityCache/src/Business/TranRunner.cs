using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    /// <summary>
    /// The transaction rule every business class follows: an empty tranName means the call owns a
    /// new transaction, begun here and committed or rolled back by the collected result; a given
    /// tranName joins the caller's transaction, which the caller ends.
    /// </summary>
    internal static class TranRunner
    {
        internal static async Task<ReturnedSaveFuncInfo> RunAsync(string tranName, Func<string, Task<ReturnedSaveFuncInfo>> work)
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    ret.AddReturnedValue(await StaticCache.DatabaseManager.BeginTransactionAsync(tranName));
                if (ret.HasError)
                    return ret;
                ret.AddReturnedValue(await work(tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                    ret.AddReturnedValue(ret.HasError
                        ? await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName)
                        : await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }
    }
}
