/*
 * Pairs a customer save with its later reply. Each waiter puts its own completion source under the
 * customer's Guid in a shared static table. SendSaveRequest awaits that source against a timeout,
 * and the static OnSaveRespose completes the matching sources when a batch of replies arrives. The
 * waiter must exist before the reply is handled, or the reply finds no entry.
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
    public class CustomerSaveWaiter
    {
        #region "fields"
        private CancellationToken _token;
        private int _timeOut;
        private WebCus _cus;
        /// <summary>
        /// Entries are added per waiter and never removed here, so a Guid already present is taken
        /// over by the newest waiter with that Guid.
        /// </summary>
        static ConcurrentDictionary<Guid, TaskCompletionSource<SaveResponse>> dic_Tasks = new ConcurrentDictionary<Guid, TaskCompletionSource<SaveResponse>>();
        /// <summary>
        /// Blocks on Task.Result until a reply completes the source, with no timeout on this path.
        /// </summary>
        public SaveResponse SaveResponse { get => _cusSaveSource.Task.Result; }
        #endregion
        TaskCompletionSource<SaveResponse> _cusSaveSource = new TaskCompletionSource<SaveResponse>();
        public CustomerSaveWaiter(WebCus cus, CancellationToken Token = new CancellationToken(), int timeout = 30)
        {
            try
            {
                _cus = cus;
                _token = Token;
                dic_Tasks[_cus.Guid] = _cusSaveSource;
                // Seconds to milliseconds: the default 30 gives 30000. If a line above throws,
                // this is skipped, _timeOut stays 0 and a later wait ends at once with a failed
                // response.
                _timeOut = timeout * 1000;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #region " Public "
        public async Task<SaveResponse> SendSaveRequest()
        {
            try
            {
                // WhenAny does not throw for a cancelled delay. Cancellation or timeout just makes
                // the delay task win, which gives SaveResultStatus false.
                var result = await Task.WhenAny(_cusSaveSource.Task, Task.Delay(_timeOut, _token));
                if (result == _cusSaveSource.Task) return _cusSaveSource.Task.Result;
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
        public static void OnSaveRespose(List<SaveResponse> items)
        {
            try
            {
                if (items != null && items.Any())
                {
                    foreach (var item in items)
                    {
                        TaskCompletionSource<SaveResponse> taskC;

                        // Replies whose Guid has no entry are ignored. TrySetResult leaves a
                        // completed source unchanged, so a repeated reply has no effect.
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
