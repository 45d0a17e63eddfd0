using EntityCache.Business;
using EntityCache.Core;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using SQLite;
using System.Threading.Tasks;

namespace EntityCache
{
    /// <summary>
    /// Transaction calls are accepted but change nothing; each returns a fresh result with no state
    /// set, so callers always see whatever an empty ReturnedSaveFuncInfo reports.
    /// </summary>
    public class DatabaseManager : IDatabaseManager
    {
        /// <summary>
        /// Held but never read by any member here.
        /// </summary>
        SQLiteAsyncConnection _asyncConnection;
        public DatabaseManager(SQLiteAsyncConnection asyncConnection)
        {
            _asyncConnection = asyncConnection;
        }
        public Task<ReturnedSaveFuncInfo> RollBackTransactionAsync(string tranName)
        {
            return Task.FromResult(new ReturnedSaveFuncInfo());
        }

        public void Dispose()
        {
        }

        public Task<ReturnedSaveFuncInfo> BeginTransactionAsync(string tranName, string source, string func, int line)
        {
            return Task.FromResult(new ReturnedSaveFuncInfo());
        }

        public Task<ReturnedSaveFuncInfo> CommitTransactionAsync(string tranName)
        {
            return Task.FromResult(new ReturnedSaveFuncInfo());
        }
    }
}
