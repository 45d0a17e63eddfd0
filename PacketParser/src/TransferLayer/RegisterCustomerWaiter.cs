/*
 * Waits for the full temp-save response about one customer and wraps it in a
 * ReturnedSaveFuncInfoWithValue. The constructor subscribes to OnTempCommitResponse and converts
 * seconds to milliseconds. SendTempRequst races the completion source against a cancellable delay
 * and detaches the handler in finally. The handler completes the source only for replies whose
 * requested Guid matches the customer. Unlike the commit waiter, this one keeps the whole response
 * object, and a timeout also records an error.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using PacketParser.EventArgs;
using PacketParser.BusinessLayer;

namespace PacketParser.TransferLayer
{
    public class RegisterCustomerWaiter
    {
        CancellationToken _token;
        int _timeOut;
        WebCus _cus;
        WebContextHolder _context;
        /// <summary>
        /// Reading this before a reply has arrived blocks the calling thread on Task.Result until
        /// the source completes.
        /// </summary>
        public CustomerSaveResponse TempSaveResponse { get { return _cusTmpCmtRsp.Task.Result; } }
        TaskCompletionSource<CustomerSaveResponse> _cusTmpCmtRsp = new TaskCompletionSource<CustomerSaveResponse>();
        public RegisterCustomerWaiter(WebCus cus, WebContextHolder context, CancellationToken Token = new CancellationToken(), int timeout = 30)
        {
            // Statistic Manager
            using (var perf = new PerfMonitor(".ctor"))
            {
                try
                {
                    _cus = cus;
                    _context = context;
                    // Subscribing here rather than in SendTempRequst means a reply raised between
                    // construction and the wait can still complete the source.
                    context.WebCus.OnTempCommitResponse += CustomerInstance_OnTempSaveResponse;
                    _token = Token;
                    // Example: a timeout of 45 gives 45000 ms for Task.Delay.
                    _timeOut = timeout * 1000;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public async Task<ReturnedSaveFuncInfoWithValue<CustomerSaveResponse>> SendTempRequst()
        {
            ReturnedSaveFuncInfoWithValue<CustomerSaveResponse> ret = new ReturnedSaveFuncInfoWithValue<CustomerSaveResponse>();

            // Statistic Manager
            using (var perf = new PerfMonitor("SendTempRequst"))
            {
                try
                {
                    // A canceled token ends the delay as canceled, and WhenAny returns it
                    // normally. Cancellation therefore lands in the else branch with a timeOut
                    // error rather than in the catch below.
                    var result = await Task.WhenAny(_cusTmpCmtRsp.Task, Task.Delay(_timeOut, _token));
                    if (result == _cusTmpCmtRsp.Task)
                    {
                        // Reading Result does not block here, because WhenAny showed the source
                        // has already completed.
                        ret.value = _cusTmpCmtRsp.Task.Result;
                        return ret;
                    }
                    else
                    {
                        // The caller gets a non-null value with TimeOut status as well as an error
                        // entry, so the status and the error list both signal the failure.
                        ret.value = new CustomerSaveResponse() { Status = CusTmpCmtRsp.TimeOut };
                        ret.AddError("timeOut");
                        return ret;
                    }
                }
                catch (TimeoutException ex)
                {
                    // The exception is recorded on the result, and a TimeOut response is still
                    // supplied as the value.
                    ret.AddReturnedValue(ex);
                    ret.value = new CustomerSaveResponse() { Status = CusTmpCmtRsp.TimeOut };
                    return ret;

                }
                catch (OperationCanceledException ex)
                {
                    ret.AddReturnedValue(ex);
                    ret.value = new CustomerSaveResponse() { Status = CusTmpCmtRsp.TimeOut };
                    return ret;
                }
                finally
                {
                    if (_context?.WebCus != null)
                        _context.WebCus.OnTempCommitResponse -= CustomerInstance_OnTempSaveResponse;
                }
            }
        }
        async Task CustomerInstance_OnTempSaveResponse(object sender, CustomerTempResponseEventArgs e)
        {
            if (e.RequestedCustomerGuid == _cus.Guid)
            {
                // The whole response is kept, so callers see more than the bare status the commit
                // waiter returns.
                _cusTmpCmtRsp.TrySetResult(e.CustomerSaveResponse);
            }
        }
    }
}
