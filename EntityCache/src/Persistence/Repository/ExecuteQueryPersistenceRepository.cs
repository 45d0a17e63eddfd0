/*
 * Holds an SQLite connection for running raw query text and closes it on disposal. Dispose marks
 * the object disposed, hands the close to a background task and drops the field.
 */
using SQLite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Core.Repository;
using PacketParser.Entities;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace EntityCache.Persistence.Repository
{
    public class ExecuteQueryPersistenceRepository : IExecuteQueryRepository
    {
        private SQLiteAsyncConnection _asyncConnection;

        public ExecuteQueryPersistenceRepository(SQLiteAsyncConnection asyncConnection)
        {
            _asyncConnection = asyncConnection;
        }

        /// <summary>
        /// Ignore keeps the flag out of sqlite-net's table mapping, and XmlIgnore and JsonIgnore
        /// keep it out of serialised output.
        /// </summary>
        [Ignore]
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                IsDisposed = true;
                // The connection is copied to a local so the background close still has it after
                // the field is set to null; the task is not awaited, so Dispose returns before
                // closing ends and close errors are not seen here.
                var connection = _asyncConnection;
                Task.Run(() => connection?.CloseAsync());

                _asyncConnection = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public async Task<List<List<string>>> executeAsync(string query, bool includeColumnNamesAsFirstRow)
        {
            return null;
        }

        public Task<List<List<string>>> executeAsync(string query)
        {
            return executeAsync(query, false);
        }
    }
}
