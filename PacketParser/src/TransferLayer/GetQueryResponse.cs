/*
 * Waits for the query reply whose connection hash and packet reference match the values given at
 * construction. WaitForQueryResponse attaches a handler to the context's query-response event,
 * replaces the completion source and races it against a delay. The handler completes that source
 * only for a matching reply. A match returns the reply rows, while a timeout, a cancellation or a
 * logged unexpected error returns null.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using PacketParser.EventArgs;

namespace PacketParser.TransferLayer
{
    public class GetQueryResponse
    {
        private int _hashId { get; set; }
        private Guid _refId { get; set; }
        public GetQueryResponse(int hashId, Guid refId)
        {
            _hashId = hashId;
            _refId = refId;
        }
        public TaskCompletionSource<List<List<string>>> taskCompletionSource = new TaskCompletionSource<List<List<string>>>();

        /// <summary>
        /// The timeout is given in seconds.
        /// </summary>
        public async Task<List<List<string>>> WaitForQueryResponse(CancellationToken Token, WebContextHolder context, int timeout = 30)
        {
            using (var perf = new PerfMonitor("WaitForQueryResponse"))
            {
                try
                {
                    // Removing the handler before adding it keeps a repeated call from attaching
                    // it twice to the same event.
                    context.WebExecuteQuery.OnExecuteQueryResponse -= QueryInstance_OnExecuteQueryResponse;
                    context.WebExecuteQuery.OnExecuteQueryResponse += QueryInstance_OnExecuteQueryResponse;
                    // A fresh source is made for each call, so a result completed in an earlier
                    // wait cannot satisfy this one.
                    taskCompletionSource = new TaskCompletionSource<List<List<string>>>();
                    // The timeout is in seconds, so the default 30 gives a 30-second window. A
                    // canceled token ends the delay task as canceled, and WhenAny still returns it
                    // normally, so cancellation reaches the null branch rather than the catch.
                    var task = await Task.WhenAny(taskCompletionSource.Task, Task.Delay(TimeSpan.FromSeconds(timeout), Token));

                    // The handler is unsubscribed when this returns.
                    if (task == taskCompletionSource.Task)
                        return taskCompletionSource.Task.Result;
                    else
                        return null;
                }
                catch (TimeoutException ex)
                {
                    throw ex;
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
                finally
                {
                    if (context?.WebExecuteQuery != null)
                        context.WebExecuteQuery.OnExecuteQueryResponse -= QueryInstance_OnExecuteQueryResponse;
                }
            }
        }

        /// <summary>
        /// Checks both the hash and the reference id because the context's event serves every
        /// waiter on it. TrySetResult ignores any later duplicate reply.
        /// </summary>
        private async Task QueryInstance_OnExecuteQueryResponse(object sender, ConnectionEventArgs<List<string>> e)
        {
            if (e.Connection.HashId == _hashId && e.PacketReferenceId == _refId)
            {
                taskCompletionSource.TrySetResult(e.ConnectionData);
            }
        }
    }
}
