using SQLite;
using System;
using System.Threading.Tasks;

namespace EntityCache
{
    /// <summary>
    /// Runs a batch of writes all-or-nothing under a savepoint. Unlike sqlite-net's
    /// RunInTransactionAsync, which begins a transaction of its own and so fails inside one, a
    /// savepoint joins the transaction a caller opened through DatabaseManager (and is undone with
    /// it), and commits by itself when none is open.
    /// </summary>
    internal static class SavepointExtensions
    {
        internal static Task RunInSavepointAsync(this SQLiteAsyncConnection connection, Action<SQLiteConnection> action)
        {
            return Task.Run(() =>
            {
                var conn = connection.GetConnection();
                using (conn.Lock())
                {
                    conn.RunInTransaction(() => action(conn));
                }
            });
        }
    }
}
