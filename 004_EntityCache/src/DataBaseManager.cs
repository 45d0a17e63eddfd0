using EntityCache.Business;
using EntityCache.Core;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using SQLite;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache
{
    /// <summary>
    /// Named transactions over the one database connection. Begin waits until no other named
    /// transaction is open, so two callers that each own a transaction run one after the other;
    /// calls that join a caller's transaction pass its name on and never call Begin. Commit and
    /// rollback end the open transaction only when the name matches it.
    /// </summary>
    public class DatabaseManager : IDatabaseManager
    {
        SQLiteAsyncConnection _asyncConnection;
        private readonly SemaphoreSlim _tranSemaphore = new SemaphoreSlim(1, 1);
        private string _tranName;

        public DatabaseManager(SQLiteAsyncConnection asyncConnection)
        {
            _asyncConnection = asyncConnection;
        }

        public Task<ReturnedSaveFuncInfo> RollBackTransactionAsync(string tranName)
        {
            return EndTransactionAsync(tranName, "ROLLBACK");
        }

        public void Dispose()
        {
            _asyncConnection = null;
        }

        public async Task<ReturnedSaveFuncInfo> BeginTransactionAsync(string tranName, string source, string func, int line)
        {
            var ret = new ReturnedSaveFuncInfo();
            await _tranSemaphore.WaitAsync();
            try
            {
                await _asyncConnection.ExecuteAsync("BEGIN TRANSACTION");
                _tranName = tranName;
            }
            catch (Exception ex)
            {
                _tranSemaphore.Release();
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"{source}//{func}//{line}");
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        public Task<ReturnedSaveFuncInfo> CommitTransactionAsync(string tranName)
        {
            return EndTransactionAsync(tranName, "COMMIT");
        }

        private async Task<ReturnedSaveFuncInfo> EndTransactionAsync(string tranName, string command)
        {
            var ret = new ReturnedSaveFuncInfo();
            if (_tranName == null || _tranName != tranName)
            {
                return ret.AddError($"transaction {tranName} is not open");
            }
            try
            {
                await _asyncConnection.ExecuteAsync(command);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                _tranName = null;
                _tranSemaphore.Release();
            }
            return ret;
        }
    }
}
