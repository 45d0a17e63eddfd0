using EntityCache.Business;
using EntityCache.Core;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using SQLite;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache
{
    /// <summary>
    /// Named transactions over the one database connection. The first Begin opens the
    /// transaction and its name owns it: the owner's commit or rollback ends it. A Begin made while
    /// it is open (another caller working at the same time) joins it, so that caller's writes are
    /// committed or rolled back with the owner's and its own commit or rollback ends nothing. Calls
    /// that join a caller's transaction pass its name on and never call Begin.
    /// </summary>
    public class DatabaseManager : IDatabaseManager
    {
        SQLiteAsyncConnection _asyncConnection;
        private readonly SemaphoreSlim _stateSemaphore = new SemaphoreSlim(1, 1);
        private string _owner;
        private readonly HashSet<string> _joined = new HashSet<string>();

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
            await _stateSemaphore.WaitAsync();
            try
            {
                if (_owner != null)
                {
                    _joined.Add(tranName);
                    return ret;
                }
                await _asyncConnection.ExecuteAsync("BEGIN TRANSACTION");
                _owner = tranName;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"{source}//{func}//{line}");
                ret.AddReturnedValue(ex);
            }
            finally
            {
                _stateSemaphore.Release();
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
            await _stateSemaphore.WaitAsync();
            try
            {
                if (_joined.Remove(tranName))
                    return ret;
                if (_owner == null || _owner != tranName)
                    return ret.AddError($"transaction {tranName} is not open");
                _owner = null;
                await _asyncConnection.ExecuteAsync(command);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                _stateSemaphore.Release();
            }
            return ret;
        }
    }
}
