/*
 * Pairs a saved order with its reply. The constructor puts the waiter's completion source under
 * the order's Guid in a shared static table. WaitForSaveResponse awaits that source against a
 * timeout, and the static OnSaveRespose completes the matching sources from a batch of replies. A
 * reply handled before the waiter is constructed finds no entry and is lost to it.
 */
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer
{
    public class OrderWaiter
    {
        #region "fields"
        private CancellationToken _token;
        private int _timeOut;
        /// <summary>
        /// A Guid that is already registered gets the source of the latest waiter for that order,
        /// so that waiter can receive the reply.
        /// </summary>
        static ConcurrentDictionary<Guid, TaskCompletionSource<SaveResponse>> dic_Tasks = new ConcurrentDictionary<Guid, TaskCompletionSource<SaveResponse>>();
        #endregion
        TaskCompletionSource<SaveResponse> _factorSaveSource = new TaskCompletionSource<SaveResponse>();
        public OrderWaiter(WebOrder order, CancellationToken Token = new CancellationToken(), int timeout = 30)
        {
            dic_Tasks[order.Guid] = _factorSaveSource;
            _token = Token;
            // Seconds to milliseconds: the default 30 gives 30000.
            _timeOut = timeout * 1000;
        }
        #region " Public "
        public async Task<SaveResponse> WaitForSaveResponse()
        {
            try
            {
                // A cancelled token or an elapsed delay makes the delay task win, so the caller
                // gets SaveResultStatus false instead of an exception.
                var result = await Task.WhenAny(_factorSaveSource.Task, Task.Delay(_timeOut, _token));
                if (result == _factorSaveSource.Task) return _factorSaveSource.Task.Result;
                return new SaveResponse() { SaveResultStatus = false };
            }
            catch (TimeoutException e)
            {
                return new SaveResponse() { SaveResultStatus = false };
            }
            catch (OperationCanceledException Cancelled)
            {
                return new SaveResponse() { SaveResultStatus = false };
            }
        }
        #endregion

        #region " Static Handlers "
        public async static Task OnSaveRespose(List<SaveResponse> items)
        {
            try
            {
                if (items != null && items.Any())
                {
                    foreach (var item in items)
                    {
                        TaskCompletionSource<SaveResponse> taskC;

                        // Unknown Guids are skipped. If one Guid comes twice, TrySetResult keeps
                        // the first reply.
                        if (dic_Tasks.TryGetValue(item.Guid, out taskC))
                            taskC.TrySetResult(item);

                    }
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        #endregion
    }
}
