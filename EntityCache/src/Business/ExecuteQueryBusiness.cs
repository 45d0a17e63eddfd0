/*
 * Runs Query through the cache repository's executor and returns rows of string cells.
 */
using EntityCache.Core;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Business
{
    public class ExecuteQueryBusiness : IExecuteQuery
    {
        public string Query { get; set; }

        public Task<List<List<string>>> executeAsync()
        {
            var monitor = new PerfMonitor(nameof(executeAsync));
            try
            {
                // The catch only sees exceptions thrown before the task is returned, and the
                // monitor is disposed once the task is returned.
                return ClsCache.StaticCache.CacheRepository.IExecuteQuery.executeAsync(Query);
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // On such an error, returns one row whose single cell is the exception message.
                return Task.Run(() =>
                {
                    return new List<List<string>>()
                    {
                        new List<string>() { ex.Message }
                    };
                });
            }
            finally { monitor.Dispose(); }
        }
    }
}
