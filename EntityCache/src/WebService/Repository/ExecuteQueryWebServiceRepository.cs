/*
 * Listens for query requests on the cache context's web execute-query channel, runs each non-empty
 * query through ExecuteQueryBusiness, and sends each result back over the cache buffer tagged with
 * the request's packet reference id. The constructor attaches the handler and Dispose detaches it,
 * so requests are handled only between the two. Errors are written to the web error log instead of
 * propagating.
 */
using System;
using System.Threading.Tasks;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.EventArgs;
using SharedPerformanceEntites.Entities;
using SharedPerformanceEntites.Entities.Interfaces;
using System.Threading;

namespace EntityCache.WebService.Repository
{
    public class ExecuteQueryWebServiceRepository: INpDisposable
    {
        ClsCache Cache;

        public ExecuteQueryWebServiceRepository(ClsCache cache)
        {
            this.Cache = cache;
            this.Cache.Context.WebExecuteQuery.OnExecuteQueryRequest += QueryInstance_OnExecuteQueryRequest;
        }

        public bool IsDisposed { get; private set; }
        public void Dispose()
        {
            try
            {
                // Repeat calls return here, so the handler is removed at most once.
                if (this.IsDisposed)
                    return;

                this.IsDisposed = true;

                // The null checks let Dispose still finish when the cache or its context is
                // already gone.
                if (this.Cache?.Context?.WebExecuteQuery != null)
                {
                    this.Cache.Context.WebExecuteQuery.OnExecuteQueryRequest -= QueryInstance_OnExecuteQueryRequest;
                }

                this.Cache = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }


        private async Task QueryInstance_OnExecuteQueryRequest(object sender, ConnectionEventArgs<WebExecuteQuery> e)
        {
            #region Perf
            PerfMonitor monitor = new PerfMonitor(nameof(QueryInstance_OnExecuteQueryRequest));
            #endregion
            try
            {
                var token = new CancellationToken();

                // Null event args or an empty list skip all work.
                if (e?.ConnectionData?.Count > 0)
                {
                    foreach (var item in e.ConnectionData)
                    {
                        if (!string.IsNullOrEmpty(item?.Query))
                        {
                            // Each send is awaited before the next query starts, so responses go
                            // out in list order.
                            var rows = await new ExecuteQueryBusiness { Query = item.Query }.executeAsync();
                            if (token.IsCancellationRequested)
                                return;
                            await this.Cache.Buffer.SendAndWaitForResponse(WebExecuteQuery.GenerateQueryResponse(rows, e.PacketReferenceId), token);
                            if (token.IsCancellationRequested)
                                return;
                        }

                    }

                }
                if (token.IsCancellationRequested)
                    return;

                return;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so one failing query ends the remaining
                // queries of this request.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                #region Perf
                monitor.Dispose();
                #endregion
            }
        }

    }
}
