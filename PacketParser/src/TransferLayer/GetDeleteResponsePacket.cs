/*
 * Turns pushed response events into awaitable results with a timeout. GetDeleteResponsePacket
 * listens to the shared Sync instance's delete responses and completes when one matches its entity
 * part, partition and connection hash. CallingLogWaiter and GpsWaiter listen to the save-response
 * event of the calling-log or GPS object held by a WebContextHolder, for one Guid or for a set of
 * Guids. In each class the event handler completes a TaskCompletionSource field that the waiting
 * method replaces just before it awaits. Because the handler and the wait share instance fields,
 * overlapping waits on one instance overwrite each other's state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System.Linq.Expressions;

namespace PacketParser.TransferLayer
{
    /// <summary>
    /// Waits for one delete response that matches the hash, partition and entity part given at
    /// construction. Dispose must be called to detach its handler from Sync.SyncInstance.
    /// </summary>
    public class GetDeleteResponsePacket : IDisposable
    {
        int HashId { get; set; }
        int PartitionId { get; set; }
        /// <summary>
        /// Milliseconds, handed to Task.Delay as they are.
        /// </summary>
        int TimeOut { get; set; }
        CancellationToken Token { get; set; }
        /// <summary>
        /// Replaced on each wait and set to null by Dispose. The handler reads it with ?., so a
        /// response after Dispose is ignored.
        /// </summary>
        TaskCompletionSource<bool> TaskCompletion = new TaskCompletionSource<bool>();
        EntityPart EntityPart { get; set; }

        public GetDeleteResponsePacket(int hashId, int partitionId, int timeOut, CancellationToken token, EntityPart entityPart)
        {
            HashId = hashId;
            PartitionId = partitionId;
            TimeOut = timeOut;
            Token = token;
            EntityPart = entityPart;
        }


        public async Task<bool> WaitForDeleteDonePacket()
        {
            PerfMonitor monitor = new PerfMonitor("WaitForDeleteDonePacket");
            try
            {
                // The handler stays attached after this method returns and is detached only by
                // Dispose.
                Sync.SyncInstance.OnDeleteResponse += SyncInstance_OnDeleteResponse;
                TaskCompletion = new TaskCompletionSource<bool>();

                // The delay runs inside Task.Run. If Token is cancelled, that task ends cancelled
                // and loses the race, so WhenAny does not throw and the method returns false.
                var result = await Task.WhenAny(TaskCompletion.Task, Task.Run(async () =>
                {
                    await Task.Delay(TimeOut, Token);
                })
                );
                // Example: a matching response after 200 ms with TimeOut 5000 gives true. No
                // response within 5000 ms gives false.
                if (result == TaskCompletion.Task)
                {
                    return true;
                }
                else
                    return false;
            }
            catch (OperationCanceledException Oce)
            {
                // Rethrown so that cancellation reaches the caller instead of being logged and
                // turned into false.
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        private async Task SyncInstance_OnDeleteResponse(object arg1, EventArgs.DeleteResponseEventArgs e)
        {
            // All four checks must hold: the connection has a Source, and the event's part,
            // partition and connection hash equal the stored values. A response for partition 2
            // while waiting on partition 3 is ignored.
            if (e?.Connection?.Source != null
                && e?.SyncPart == this.EntityPart
                && e?.PartitionId == this.PartitionId
                && e?.Connection?.HashId == this.HashId
                )
            {
                try
                {
                    TaskCompletion?.TrySetResult(true);
                }
                catch (Exception e1)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e1);
                }
            }
        }

        public void Dispose()
        {
            PerfMonitor monitor = new PerfMonitor("Dispose");
            try
            {
                // Cleared before the handler is detached, so a handler already running sees null
                // and does nothing.
                TaskCompletion = null;
                Sync.SyncInstance.OnDeleteResponse -= SyncInstance_OnDeleteResponse;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }
    }

    /// <summary>
    /// Waits for save responses raised by a context's calling-log object. One overload handles a
    /// single Guid and reports its status. The other handles a set of Guids and returns those that
    /// were saved.
    /// </summary>
    public class CallingLogWaiter
    {
        #region fields
        Guid _guid;
        int TimeOut;
        CancellationToken token;
        TaskCompletionSource<bool> TaskCompletion = new TaskCompletionSource<bool>();
        #endregion
        /// <summary>
        /// Result source for the set-of-Guids overload, replaced on each such call.
        /// </summary>
        private TaskCompletionSource<List<Guid>> TaskCompletionlst = new TaskCompletionSource<List<Guid>>();
        IEnumerable<Guid> _guids;

        public CallingLogWaiter(int timeOut, CancellationToken token)
        {
            // Milliseconds, passed to Task.Delay as they are.
            TimeOut = timeOut;
            this.token = token;
        }

        /// <summary>
        /// Reports the outcome through the returned info. Cancellation, timeout or a failed save
        /// each add an error, and an exception is logged and stored. If nothing is added, the save
        /// succeeded.
        /// </summary>
        public async Task<BusinessLayer.ReturnedSaveFuncInfo> WaitForSaveResponse(Guid guid, WebContextHolder context)
        {
            BusinessLayer.ReturnedSaveFuncInfo ret = new BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                }
                _guid = guid;
                // Removing before adding keeps the handler attached at most once across repeated
                // calls on one instance.
                context.WebCallingLog.OnSaveResponse -= CallingLogInstance_OnSaveResponse;

                context.WebCallingLog.OnSaveResponse += CallingLogInstance_OnSaveResponse;

                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                }
                // A fresh source on each call, so a result left over from an earlier wait cannot
                // end this one.
                TaskCompletion = new TaskCompletionSource<bool>();
                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                }

                // Cancellation ends the delay without throwing here, and the check below turns it
                // into the cancelled error.
                var result = await Task.WhenAny(TaskCompletion.Task, Task.Delay(TimeOut, token));
                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                }

                // A response that names this Guid with SaveResultStatus false completes the source
                // with false. The wait then ends early with "save failed" instead of timing out.
                if (result != TaskCompletion.Task)
                {
                    ret.AddError("result != TaskCompletion.Task");
                }
                else if (!TaskCompletion.Task.Result)
                {
                    ret.AddError("save failed");
                }

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Runs on every exit, including the early returns for cancellation, so the handler
                // never outlives the call.
                if (context?.WebCallingLog != null)
                    context.WebCallingLog.OnSaveResponse -= CallingLogInstance_OnSaveResponse;
            }
            return ret;
        }

        /// <summary>
        /// Returns the Guids confirmed as saved, or null on timeout or exception. A null response
        /// list also gives null: the handler sets null and then throws while filtering, and that
        /// exception is logged. This delay ignores the token, so only TimeOut ends the wait.
        /// </summary>
        public async Task<List<Guid>> WaitForSaveResponse(IEnumerable<Guid> guids, WebContextHolder context)
        {
            try
            {
                _guids = guids;
                // Added without first removing; removed again when the wait ends.
                context.WebCallingLog.OnSaveResponse += WebCallingLogInstance_OnSaveResponse1;
                TaskCompletionlst = new TaskCompletionSource<List<Guid>>();

                var result = await Task.WhenAny(TaskCompletionlst.Task, Task.Delay(TimeOut));

                if (result == TaskCompletionlst.Task)
                    return TaskCompletionlst.Task.Result;
                else
                    return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                if (context?.WebCallingLog != null)
                    context.WebCallingLog.OnSaveResponse -= WebCallingLogInstance_OnSaveResponse1;
            }
        }

        private async Task WebCallingLogInstance_OnSaveResponse1(object arg1, SaveResponseEventArgs e)
        {
            PerfMonitor monitor = new PerfMonitor("WebCallingLogInstance_OnSaveResponse1");
            try
            {

                if (e.SaveResponses == null)
                {
                    TaskCompletionlst.TrySetResult(null);
                }

                // Keeps only Guids that were both requested and saved. Example: requested {A, B}
                // with responses A saved, B failed and C saved gives [A]. The first response event
                // completes the wait even if it names none of the requested Guids, and then the
                // result is an empty list.
                var lstGuid = e.SaveResponses.Where(w => w.SaveResultStatus
                && _guids.Any(a => a == w.Guid)
                )
                .Select(s => s.Guid)
                .ToList();

                TaskCompletionlst.TrySetResult(lstGuid);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        async Task CallingLogInstance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                // Any response carrying the Guid completes the wait, with its save status as the result.
                if (e.SaveResponses?.Select(p => p.Guid)?.Contains(_guid) == true)
                {
                    // Status is checked only on the entries for this Guid, so if any one of
                    // several such entries is saved the result is true.
                    TaskCompletion?.TrySetResult(e.SaveResponses.Any(p => p.Guid == _guid && p.SaveResultStatus));
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }

    /// <summary>
    /// Same pattern as CallingLogWaiter, but against the context's GPS object and with a stricter
    /// single-Guid handler.
    /// </summary>
    public class GpsWaiter
    {
        #region fields
        int TimeOut;
        TaskCompletionSource<bool> TaskCompletion = new TaskCompletionSource<bool>();
        Guid _guid;
        IEnumerable<Guid> _guids;
        CancellationToken token;
        #endregion

        private TaskCompletionSource<List<Guid>> TaskCompletionlst = new TaskCompletionSource<List<Guid>>();
        public GpsWaiter(int timeOut, CancellationToken token)
        {
            // Milliseconds, passed to Task.Delay as they are.
            TimeOut = timeOut;
            this.token = token;
        }

        /// <summary>
        /// Unlike the calling-log version, a failed save does not complete the wait. The wait then
        /// ends only by timeout or cancellation and reports the timeout error, and the result
        /// carries no separate save-failed error.
        /// </summary>
        public async Task<BusinessLayer.ReturnedSaveFuncInfo> WaitForSaveResponse(Guid guid, WebContextHolder context)
        {
            BusinessLayer.ReturnedSaveFuncInfo ret = new BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                _guid = guid;
                // Removing before adding keeps the handler attached at most once, even if an
                // earlier call on this instance left it attached.
                context.WebGPS.OnSaveResponse -= GpsInstance_OnSaveResponse;
                context.WebGPS.OnSaveResponse += GpsInstance_OnSaveResponse;

                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                }
                // A fresh source for this wait, created after the cancellation check so a
                // cancelled token returns without awaiting.
                TaskCompletion = new TaskCompletionSource<bool>();
                var result = await Task.WhenAny(TaskCompletion.Task, Task.Delay(TimeOut, token));
                if (token.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                }
                if (result != TaskCompletion.Task)
                {
                    return ret.AddError("result != TaskCompletion.Task");
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (context?.WebGPS != null)
                    context.WebGPS.OnSaveResponse -= GpsInstance_OnSaveResponse;
            }
            return ret;
        }
        public async Task<List<Guid>> WaitForSaveResponse(IEnumerable<Guid> guids, WebContextHolder context)
        {
            try
            {
                _guids = guids;
                context.WebGPS.OnSaveResponse -= GpsInstance_OnSaveListResponse;
                context.WebGPS.OnSaveResponse += GpsInstance_OnSaveListResponse;
                TaskCompletionlst = new TaskCompletionSource<List<Guid>>();

                // This delay ignores the token, so only TimeOut ends the wait.
                var result = await Task.WhenAny(TaskCompletionlst.Task, Task.Delay(TimeOut));

                if (result == TaskCompletionlst.Task)
                    return TaskCompletionlst.Task.Result;
                else
                    return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                if (context?.WebGPS != null)
                    context.WebGPS.OnSaveResponse -= GpsInstance_OnSaveListResponse;
            }
        }

        async Task GpsInstance_OnSaveResponse(object arg1, SaveResponseEventArgs e)
        {
            try
            {
                // Completes only for a saved entry with this Guid. If two saved entries carry the
                // Guid, SingleOrDefault throws, the exception is logged, and the wait runs on to
                // its timeout.
                if ((e.SaveResponses.SingleOrDefault(w => w.SaveResultStatus && w.Guid == _guid)?.Guid ?? Guid.Empty) != Guid.Empty)
                {
                    TaskCompletion?.TrySetResult(true);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        private async Task GpsInstance_OnSaveListResponse(object arg1, SaveResponseEventArgs e)
        {
            try
            {
                if (e.SaveResponses == null)
                {
                    TaskCompletionlst.TrySetResult(null);
                }
                // Returns without completing only when neither a Guid set nor a single Guid has
                // been given to this instance.
                if (_guids == null && _guid == Guid.Empty)
                    return;

                var str = e.SaveResponses[0].Guid.ToString();

                var gg = _guids.FirstOrDefault(w => w == e.SaveResponses[0].Guid);

                // Same filter as the calling-log list handler: only Guids that were requested and
                // saved. If none match, the wait completes with an empty list. An empty response
                // list throws on the index above, so the error is logged and the wait runs on to
                // its timeout.
                var lstGuid = e.SaveResponses.Where(w => w.SaveResultStatus
                   && _guids.Any(a => a == w.Guid)
                   )
                   .Select(s => s.Guid)
                   .ToList();

                TaskCompletionlst.TrySetResult(lstGuid);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }



}
