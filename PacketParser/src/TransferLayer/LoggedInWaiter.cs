/*
 * Waits for the next login response raised on a context and turns it into a result, using a
 * timeout in milliseconds. WaitForResponse subscribes, creates the completion source, races it
 * against a delay and then unsubscribes. The handler passes on whatever response arrives without
 * filtering it. A timeout yields a TimeOut status, and an unexpected error yields a logged Fail
 * status.
 */
using PacketParser.Entities;
using System;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using PacketParser.EventArgs;

namespace PacketParser.TransferLayer
{
    public class LoggedInWaiter
    {
        private int TimeOut { get; set; }
        private CancellationToken Token { get; set; }
        private TaskCompletionSource<LoginResponseEventArgs> TaskCompletion;
        public LoggedInWaiter(int timeOut, CancellationToken token)
        {
            this.TimeOut = timeOut;
            this.Token = token;
        }
        public async Task<LoginResponseEventArgs> WaitForResponse(WebContextHolder context)
        {
            using (var perf = new PerfMonitor("WaitForResponse"))
            {
                try
                {
                    context.LoginExtention.OnLoginResponse += Instance_OnLoginResponse;
                    TaskCompletion = new TaskCompletionSource<LoginResponseEventArgs>();
                    // ConfigureAwait(false) lets the rest of the method run on any thread. A
                    // TimeOut of 10000 gives ten seconds.
                    var result = await Task.WhenAny(TaskCompletion.Task, Task.Delay(TimeOut)).ConfigureAwait(false);
                    context.LoginExtention.OnLoginResponse -= Instance_OnLoginResponse;
                    if (result == TaskCompletion.Task)
                        return await TaskCompletion.Task.ConfigureAwait(false);
                    else
                        return new LoginResponseEventArgs { Status = EnLoginResult.TimeOut };
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new LoginResponseEventArgs() { Status = EnLoginResult.Fail };
                }
            }
        }
        /// <summary>
        /// Takes the first login response raised on the context's event. TrySetResult ignores any
        /// later ones.
        /// </summary>
        private async Task Instance_OnLoginResponse(object sender, LoginResponseEventArgs e)
        {
            TaskCompletion.TrySetResult(e);
        }
    }
}
