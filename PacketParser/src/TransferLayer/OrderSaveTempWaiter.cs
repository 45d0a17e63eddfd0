/*
 * Waits for the save-temp reply entry whose Guid matches the one passed to WaitForSaveResponse,
 * and reports the outcome through a ReturnedSaveFuncInfo. The wait subscribes to the context's
 * order save event, races the completion source against a cancellable millisecond delay, and
 * checks the token between steps. The handler finds the matching entry in each reply batch and
 * completes the source with its status. The wait adds an error when the delay won or the status is
 * false. The source is created only once per instance, so after it completes, later calls on the
 * same instance see that same result.
 */
using PacketParser.Entities;
using System.Runtime.InteropServices;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.EventArgs;
using PacketParser.Entities;
using PacketParser.BusinessLayer;

namespace PacketParser.TransferLayer
{
    public class OrderSaveTempWaiter
    {
        private Guid _guid;
        TaskCompletionSource<bool> TaskCompletion = new TaskCompletionSource<bool>();
        private int timeOut;
        private CancellationToken token;

        public OrderSaveTempWaiter(int timeOut, CancellationToken token)
        {
            this.timeOut = timeOut;
            this.token = token;
        }

        public async Task<ReturnedSaveFuncInfo> WaitForSaveResponse(Guid guid, WebContextHolder context)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                _guid = guid;
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                context.WebOrder.OnSaveTempResponse -= FactorInstance_OnSaveResponse;
                context.WebOrder.OnSaveTempResponse += FactorInstance_OnSaveResponse;
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                var result = await Task.WhenAny(TaskCompletion.Task, Task.Delay(timeOut, token));
                // If the token is canceled during the delay, WhenAny returns the canceled delay.
                // This check turns that case into the token-cancelled error rather than the
                // generic one.
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                // Example: if the handler set false, awaiting the source yields false and the
                // error is added. If the delay won, the short-circuit skips awaiting the source at
                // all.
                if (result != TaskCompletion.Task || !(await TaskCompletion.Task))
                    return ret.AddError($"{ nameof(result) } != { nameof(TaskCompletion) }.{ nameof(Task) } || !await { nameof(TaskCompletion) }.{ nameof(Task) }");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (context?.WebOrder != null)
                    context.WebOrder.OnSaveTempResponse -= FactorInstance_OnSaveResponse;
            }
            return ret;
        }

        private async Task FactorInstance_OnSaveResponse(object arg1, SaveResponseEventArgs e)
        {
            try
            {
                // A batch with no responses completes the wait as failed. Execution then
                // continues, and the null-conditional below returns without throwing.
                if (e.SaveResponses == null)
                    this.TaskCompletion.TrySetResult(false);
                if (token.IsCancellationRequested)
                    return;
                // SingleOrDefault throws when two entries share the Guid. The catch below then
                // logs the error and completes the wait with false.
                var entry = e.SaveResponses?.SingleOrDefault((w) => w.Guid == _guid);
                // Batches that lack this Guid are ignored, leaving the wait open for a later
                // batch.
                if (entry == null)
                    return;
                var status = entry?.SaveResultStatus ?? false;
                this.TaskCompletion.TrySetResult(status);
            }
            catch (OperationCanceledException)
            {

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                this.TaskCompletion.TrySetResult(false);
            }
        }
    }
}
