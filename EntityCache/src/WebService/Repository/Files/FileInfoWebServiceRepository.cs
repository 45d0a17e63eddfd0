/*
 * Mirrors the web file-info channel of a cache context into local storage through two event
 * handlers. Sync parts are handled one at a time under a shared semaphore: each part is mapped to
 * business objects, active entries build up in a shared server-file list, and inactive ones are
 * deleted. Only when the packet manager reports the final part is that list pushed to the server,
 * saved locally and followed by a queued sync-done message. Read responses are mapped and handed
 * on for file saving, and Dispose unhooks both handlers.
 */
using EntityCache.Business;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.WebService.Repository.Files
{
    public class FileInfoWebServiceRepository : WebServiceRepository<FileInfoBusiness>, IDisposable
    {
        private readonly string imagePath;
        /// <summary>
        /// cpm is assigned first so Dispose can unhook later. Any failure here is logged rather
        /// than rethrown, so the object is still built, but a missing image path skips the event
        /// subscriptions.
        /// </summary>
        public FileInfoWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.IFileInfo, cache)
        {

            try
            {
                cpm = cache;
                imagePath = cache.imagePath;
                // A null path and an empty path both throw before the handlers are attached, and
                // both are caught by the catch below.
                imagePath = imagePath ?? throw new ArgumentNullException(nameof(imagePath));
                if (string.IsNullOrEmpty(imagePath))
                {
                    throw new ArgumentException("Image path is empty", nameof(imagePath));
                }

                cache.Context.WebFileInfo.OnReadResponse += FileInfoInstance_OnReadResponse;
                cpm.Context.WebFileInfo.OnSync += FileInfoInstance_OnSync;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }


        /// <summary>
        /// Returns early once disposed. Otherwise it unhooks both handlers through the same context
        /// they were attached to, then disposes the base.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                cpm.Context.WebFileInfo.OnReadResponse -= FileInfoInstance_OnReadResponse;
                cpm.Context.WebFileInfo.OnSync -= FileInfoInstance_OnSync;
                base.Dispose();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private async Task FileInfoInstance_OnSync(object sender, ConnectionEventArgs<WebFileInfo> e)
        {
            // If the event or its connection is missing, an already-cancelled token is used, so
            // the handler returns right after taking the semaphore.
            var cancellationToken = e?.Connection?.cancellationToken ?? new CancellationToken(true);
            // Progress marker that is written into the log message when an unexpected exception
            // occurs.
            int line = 0;
            try
            {
                // Serializes sync parts so they never touch the shared server-file list at the
                // same time; the finally block releases it.
                await Locks.FileSyncSemaphore.WaitAsync();
                if (cancellationToken.IsCancellationRequested) return;
                line = 2;

                // A true result starts a new sequence, so the list built from earlier parts is
                // discarded.
                if (
                    PacketParser.Assistance.InstanceOnSyncManagement.ResetPacketManager(
                         e.Part,
                         e.TotalParts,
                         e.PacketReferenceId
                    )
                    )
                {

                    line = 3;
                    line = 4;
                    clsFileInfo.ServerFiles = new List<FileInfoBusiness>();
                    line = 50;
                }
                line = 51;

                // Missing data ends this part early, before the final-part check, so such a part
                // never triggers the push to the server; an empty part is still counted.
                if (e?.ConnectionData == null || cancellationToken.IsCancellationRequested) return;

                var filteredMessages = FileInfoMapper.Instance.MapList(e.ConnectionData);


                clsFileInfo.RemoveDuplicates(filteredMessages);
                clsFileInfo.RemoveDuplicates(clsFileInfo.ServerFiles);
                if (cancellationToken.IsCancellationRequested) return;
                // The list can still be null if no reset has happened yet.
                clsFileInfo.ServerFiles = clsFileInfo.ServerFiles ?? new List<FileInfoBusiness>();
                clsFileInfo.RemoveDuplicates(clsFileInfo.ServerFiles);
                if (cancellationToken.IsCancellationRequested) return;

                if (filteredMessages != null && filteredMessages.Any())
                {
                    // Example: the list holds key A and the part has A and B active and C
                    // inactive. Only B is added here; C is removed below.
                    foreach (var item in filteredMessages)
                    {
                        if (item != null
                          && item.Status
                          && !clsFileInfo.ServerFiles.Select(p => p.UniqueKey).Contains(item.UniqueKey))
                        {
                            clsFileInfo.ServerFiles.Add(item);
                        }
                    }
                }

                clsFileInfo.RemoveDuplicates(clsFileInfo.ServerFiles);
                if (cancellationToken.IsCancellationRequested) return;


                // Entries marked inactive are deleted from local storage, whether or not they were
                // ever accumulated.
                await EntityCache.Business.FileInfoBusiness.RemoveAllAsync(filteredMessages?.Where(w => !w.Status));
                if (cancellationToken.IsCancellationRequested) return;
                line = 8;

                // Returns false for every part but the last, so earlier parts stop here after
                // adding to the list.
                if (!PacketParser.Assistance.InstanceOnSyncManagement.PacketManager(e.Part,
                           e.TotalParts, e.PacketReferenceId, true
                           ))
                {
                    return;
                }
                if (cancellationToken.IsCancellationRequested) return;


                line = 10;

                var newdata = await clsFileInfo.SyncToServer(cpm, e?.Connection?.cancellationToken??new CancellationToken(true));
                if (cancellationToken.IsCancellationRequested) return;

                line = 11;

                // A server error stops the handler before the local save, so local storage keeps
                // its previous state.
                if (newdata.HasError)
                {
                    return;
                }
                line = 12;
                var EditReturnedValue = newdata;
                // The alias points at newdata, so the save result is merged into it and the check
                // below also catches save errors.
                EditReturnedValue.AddReturnedValue(await EntityCache.Business.FileInfoBusiness.SaveRangeAsync(clsFileInfo.ServerFiles));
                EditReturnedValue = null;


                if (cancellationToken.IsCancellationRequested) return;

                line = 13;
                if (newdata.HasError)
                {
                    return;
                }

                line = 14;
                if (cpm?.Buffer != null && !cancellationToken.IsCancellationRequested)
                {
#pragma warning disable CS4014
                    // Started without awaiting, so the semaphore is released without waiting for
                    // the send.
                    Task.Run(
                              () => cpm.Buffer.SendData(
                                  PacketParser.Entities.Sync.GenerateSyncDone(PacketParser.Entities.EntityPart.FileInfo, 0),
                                  PacketParser.Entities.Priority.Low
                                  )
                              );
#pragma warning restore CS4014
                }

                newdata = null;
            }
            catch (TimeoutException)
            {
                return;
            }
            catch (OperationCanceledException)
            {
                return;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, msg: $"Line:{line}");
            }
            finally
            {
                Locks.FileSyncSemaphore.Release();
            }
        }

        /// <summary>
        /// e.Connection is dereferenced directly. If it is null, the exception lands in the generic
        /// catch and is logged. The perf monitor is closed in every case.
        /// </summary>
        private async Task FileInfoInstance_OnReadResponse(object sender, ConnectionEventArgs<WebFileInfo> e)
        {
            var monitor = new PacketParser.Entities.PerfMonitor(funcName: nameof(FileInfoInstance_OnReadResponse));
            try
            {
                LogBusiness.CreateLogAndSave($"FileInfoInstance_OnReadResponse with Count:{e.ConnectionData?.Count}", "", PacketParser.Entities.LogPartEnum.FileData);
                await clsFileInfo.SaveFileAsync(FileInfoMapper.Instance.MapList(e.ConnectionData), cpm, e.Connection.cancellationToken);
                return;
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Returns the send task for the same low-priority file-info sync-done message that the
        /// sync handler queues.
        /// </summary>
        private System.Threading.Tasks.Task SendSyncDoneAsync() => cpm.Buffer.SendData(
                                      PacketParser.Entities.Sync.GenerateSyncDone(PacketParser.Entities.EntityPart.FileInfo, 0),
                                       PacketParser.Entities.Priority.Low
                                        );
    }
}
