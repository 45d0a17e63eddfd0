/*
 * Waits for a sync-reset-done notification matching one entity part and connection hash, using a
 * millisecond timeout and a cancellation token. WaitForSyncDonePacket attaches to the static
 * OnSyncResetDone event and races a fresh completion source against the delay. A match returns
 * true. A timeout, a cancellation or a logged error returns false.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using PacketParser.EventArgs;
using static PacketParser.Entities.Sync;

namespace PacketParser.TransferLayer
{
    public class GetSyncResetDonePacket
    {
        private int HashId { get; set; }
        private int TimeOut { get; set; }
        private CancellationToken Token { get; set; }
        private TaskCompletionSource<bool> TaskCompletion = new TaskCompletionSource<bool>();
        private EntityPart EntityPart { get; set; }

        public GetSyncResetDonePacket(int hashId, int timeOut, CancellationToken token, EntityPart entityPart)
        {
            HashId = hashId;
            TimeOut = timeOut;
            Token = token;
            EntityPart = entityPart;
        }

        public async Task<bool> WaitForSyncDonePacket()
        {
            try
            {
                // The handler is detached from the static event when the wait ends.
                SyncInstance.OnSyncResetDone += SyncInstance_OnSyncResetDone;
                TaskCompletion = new TaskCompletionSource<bool>();
                // The delay runs inside Task.Run. If the token is canceled, the wrapping task ends
                // canceled and WhenAny returns it, giving false. A TimeOut of 2000 waits two
                // seconds.
                var task = await Task.WhenAny(TaskCompletion.Task, Task.Run(async () => await Task.Delay(TimeOut, Token)));
                if (task == TaskCompletion.Task)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                SyncInstance.OnSyncResetDone -= SyncInstance_OnSyncResetDone;
            }
        }


        private async Task SyncInstance_OnSyncResetDone(object sender, SyncResetDoneEventArgs e)
        {
            try
            {
                // A null event or connection throws inside the try. The error is logged and does
                // not reach the code that raised the event.
                if (e.SyncPart == this.EntityPart && e.Connection.HashId == this.HashId)
                {
                    TaskCompletion?.TrySetResult(true);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
