/*
 * Waits for a sync-done notification matching one entity part, partition and connection hash,
 * using a millisecond timeout and a token given at construction. WaitForSyncDonePacket attaches to
 * the static OnSyncDone event and races a fresh completion source against the delay. The handler
 * completes the source only when all three keys match and the connection has a source. The handler
 * is detached only in Dispose, so the instance should be disposed after waiting.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using PacketParser.EventArgs;
using static PacketParser.Entities.Sync;

namespace PacketParser.TransferLayer
{
    public class GetSyncDonePacket : IDisposable
    {
        private int HashId { get; set; }
        private int PartitionId { get; set; }
        private int TimeOut { get; set; }
        private CancellationToken Token { get; set; }
        private TaskCompletionSource<bool> TaskCompletion = new TaskCompletionSource<bool>();
        private EntityPart EntityPart { get; set; }
        public GetSyncDonePacket(int hashId, int partitionId, int timeOut, CancellationToken token, EntityPart entityPart)
        {
            HashId = hashId;
            PartitionId = partitionId;
            TimeOut = timeOut;
            Token = token;
            EntityPart = entityPart;
        }

        public async Task<bool> WaitForSyncDonePacket()
        {
            try
            {
                SyncInstance.OnSyncDone += SyncInstance_OnSyncDone;
                TaskCompletion = new TaskCompletionSource<bool>();
                // TimeOut goes straight to Task.Delay(int), so it is in milliseconds: 5000 waits
                // five seconds. A canceled token ends the delay, and WhenAny returns that task, so
                // cancellation yields false instead of throwing.
                var task = await Task.WhenAny(TaskCompletion.Task, Task.Delay(TimeOut, Token));
                if (task == TaskCompletion.Task)
                    return true;
                else
                    return false;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
        }


        private async Task SyncInstance_OnSyncDone(object sender, SyncDoneEventArgs e)
        {
            // The null-conditional chain turns a notification with no connection or no source into
            // a non-match instead of an exception. Comparing a null PartitionId or HashId with an
            // int is simply false.
            if (e?.Connection?.Source != null && (e?.SyncPart == this.EntityPart) && (e?.PartitionId == this.PartitionId) && (e?.Connection?.HashId) == this.HashId)
            {
                try
                {
                    TaskCompletion?.TrySetResult(true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public void Dispose()
        {
            using (var perf = new PerfMonitor("Dispose"))
            {

                try
                {
                    // The field is cleared before detaching, so an event that still arrives hits
                    // the null-conditional TrySetResult and does nothing.
                    TaskCompletion = null;
                    SyncInstance.OnSyncDone -= SyncInstance_OnSyncDone;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
    }
}
