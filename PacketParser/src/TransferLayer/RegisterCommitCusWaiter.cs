/*
 * Waits for the temp-commit reply about one customer, matched by the customer's Guid, and keeps
 * only the reply's status. The constructor stores the customer and context and converts the
 * timeout from seconds to milliseconds. SendTempCommitRequst then races the completion source
 * against a cancellable delay. A matching reply returns its status, and a timeout or cancellation
 * returns the TimeOut status. Other exceptions propagate to the caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

using PacketParser.Entities;
using PacketParser.EventArgs;

namespace PacketParser.TransferLayer
{
    /// <summary>
    /// Subscribes in the constructor, so a reply can be caught before SendTempCommitRequst is
    /// awaited; the handler is unsubscribed when that wait ends.
    /// </summary>
    public class RegisterCommitCusWaiter
    {
        CancellationToken _token;
        int _timeOut;
        WebCus _cus;
        WebContextHolder _context;
        /// <summary>
        /// Reading this before a reply has arrived blocks the calling thread on Task.Result until
        /// the source completes.
        /// </summary>
        public CusTmpCmtRsp TempSaveResponse { get { return _cusTmpCmtRsp.Task.Result; } }
        TaskCompletionSource<CusTmpCmtRsp> _cusTmpCmtRsp = new TaskCompletionSource<CusTmpCmtRsp>();
        public RegisterCommitCusWaiter(WebCus cus, WebContextHolder context, CancellationToken Token = new CancellationToken(), int timeout = 30)
        {
            // Statistic Manager
            using (var perf = new PerfMonitor(".ctor"))
            {
                try
                {
                    _cus = cus;
                    _context = context;
                    // If the context or its WebCus is null, this line throws and the catch logs
                    // it. The token and timeout then keep their defaults, so the later delay is
                    // zero and the wait returns TimeOut at once.
                    context.WebCus.OnTempCommitResponse += CustomerInstance_OnTempCommitResponse;
                    _token = Token;
                    // Example: the default timeout of 30 becomes 30000 ms for Task.Delay.
                    _timeOut = timeout * 1000;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        public async Task<CusTmpCmtRsp> SendTempCommitRequst()
        {
            // Statistic Manager
            using (var perf = new PerfMonitor("SendTempCommitRequst"))
            {
                try
                {
                    // A canceled token ends the delay as canceled. WhenAny returns it without
                    // throwing, so cancellation also reaches the TimeOut branch.
                    var result = await Task.WhenAny(_cusTmpCmtRsp.Task, Task.Delay(_timeOut, _token));
                    if (result == _cusTmpCmtRsp.Task)
                        return _cusTmpCmtRsp.Task.Result;
                    else
                        return CusTmpCmtRsp.TimeOut;
                }
                catch (TimeoutException)
                {
                    return CusTmpCmtRsp.TimeOut;
                }
                catch (OperationCanceledException)
                {
                    return CusTmpCmtRsp.TimeOut;
                }
                finally
                {
                    if (_context?.WebCus != null)
                        _context.WebCus.OnTempCommitResponse -= CustomerInstance_OnTempCommitResponse;
                }
            }
        }
        async Task CustomerInstance_OnTempCommitResponse(object arg1, CustomerTempResponseEventArgs e)
        {
            // Replies about other customers are ignored, so several waiters can share the same
            // event.
            if (e.RequestedCustomerGuid == _cus.Guid)
            {
                _cusTmpCmtRsp.TrySetResult(e.CustomerSaveResponse.Status);
            }
        }
    }
}
