/*
 * Represents a file entry that travels between client and server inside FileInfo packets. The
 * static Generate methods build the request and response packets for writing, committing, reading,
 * deleting and resetting files. On the receiving side, DataReceived switches on the packet action
 * and raises the matching event. For most actions it first parses Args[1] into typed event args
 * and copies the connection and packet metadata onto them; for the others it hands the raw packet
 * over inside ConnectionEventArgs. Handlers must be subscribed before packets arrive, and after
 * Dispose clears them, DataReceived refuses further packets.
 */
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static PacketParser.Utilities;

namespace PacketParser.Entities
{
    /// <summary>
    /// Most short-named properties (P, N, D, L, C, V, X, M, B, G) read and write the same storage
    /// as a full-named property, so either name reaches the same value.
    /// </summary>
    [Serializable]
    public class WebFileInfo : Serializable<WebFileInfo>, IFileInfo, IHasGuid, IReceiver, SharedPerformanceEntites.Entities.Interfaces.INpDisposable, IDisposable
    {
        private const int ChunckSizeKB = 100;
        private static int counter;
        /// <summary>
        /// Static, so it is shared by every instance; it sums the number of WebFileInfo items
        /// received in write-request packets across all of them.
        /// </summary>
        private static int ServerRequests;

        /// <summary>
        /// Defaults to FileManagement_Parts.All until a caller sets a specific part.
        /// </summary>
        public FileManagement_Parts Part { get; set; } = FileManagement_Parts.All;

        public FileManagement_Parts P
        {
            get { return Part; }
            set { Part = value; }
        }

        public string N { get => FileName; set => FileName = value; }

        /// <summary>
        /// Starts as "0" rather than null, so V also reads "0" on a fresh instance.
        /// </summary>
        public string FileVersion { get; set; } = "0";

        public string D
        {
            get { return SubDirectory; }
            set { SubDirectory = value; }
        }

        public string SubDirectory { get; set; }

        public bool Status { get; set; }

        /// <summary>
        /// فول پث به همراه اسم فایل
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// Kept separate from Guid (aliased by G), which is generated per instance; EntityGuid
        /// stays empty unless assigned.
        /// </summary>
        public Guid EntityGuid { get; set; }
        public long FileLen { get; set; }

        public long L
        {
            get { return FileLen; }
            set { FileLen = value; }
        }

        public long Crc { get; set; }

        public long C
        {
            get { return Crc; }
            set { Crc = value; }
        }

        public string V
        {
            get { return FileVersion; }
            set { FileVersion = value; }
        }

        /// <summary>
        /// Excluded from Newtonsoft.Json serialization, so the receiving side never sees the
        /// sender's local path.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string LocalFullPath { get; set; }

        /// <summary>
        /// FileServer Path.
        /// </summary>
        public string FullPath { get; set; }

        public string X
        {
            get { return FullPath; }
            set { FullPath = value; }
        }

        public DateTime Modified { get; set; }

        public DateTime M
        {
            get { return Modified; }
            set { Modified = value; }
        }

        public byte[] Content { get; set; }

        public byte[] B
        {
            get { return Content; }
            set { Content = value; }
        }

        /// <summary>
        /// Aliases the Guid property declared further down, not EntityGuid.
        /// </summary>
        public Guid G
        {
            get { return Guid; }
            set { Guid = value; }
        }

        public string Url { get; set; }

        /// <summary>
        /// Ignored by both the XML and JSON serializers, so a deserialized instance always starts
        /// not disposed; only Dispose sets it within this class.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore, Newtonsoft.Json.JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }

        /// <summary>
        /// Handlers return Task and are awaited through RaiseEvent with the connection's
        /// cancellation token. Write-request, read-response, sync and delete handlers receive the
        /// raw packet wrapped in ConnectionEventArgs, while the other events receive args parsed
        /// from Args[1].
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebFileInfo>, Task> OnWriteRequest;
        public event Func<object, FileWriteResponseEventArgs, Task> OnWriteResponse;

        public event Func<object, FileCommitRequestEventArgs, Task> OnCommitRequest;
        public event Func<object, FileCommitResponseEventArgs, Task> OnCommitResponse;

        public event Func<object, FileReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebFileInfo>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebFileInfo>, Task> OnSync;
        public event Func<object, ConnectionEventArgs<WebFileInfo>, Task> OnDeleteRequest;

        public short DepId { get; set; }

        #region Generator

        /// <summary>
        /// تولید درخواست نوشتن روی فایل سمت سرور
        /// </summary>
        public static List<Packet> GenerateWriteRequest(IEnumerable<WebFileInfo> info)
        {
            // A null sequence yields null instead of throwing, and packet building is left to
            // GeneratePackets. Any exception is logged and then rethrown to the caller.
            using (var perf = new PerfMonitor(nameof(GenerateWriteRequest)))
                try
                {
                    return info?.GeneratePackets(PacketType.FileInfo, (short)FileInfoActions.WriteRequest);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
        }

        /// <summary>
        /// تولید درخواست نوشتن روی فایل سمت سرور
        /// </summary>
        public static Packet GenerateWriteRequest(WebFileInfo info)
        {
            using (var perf = new PerfMonitor(nameof(GenerateWriteRequest)))
                try
                {
                    // Unlike the sequence overload, a null item is an error here.
                    if (info == null)
                        throw new ArgumentNullException(nameof(info));

                    // Builds a single packet (part 0 of 1) with a new reference id. The content is
                    // a one-element list, so DataReceived can parse it as List<WebFileInfo>
                    // whichever overload produced it.
                    return new Packet(PacketType.FileInfo, (short)FileInfoActions.WriteRequest, args: new List<string>() { ((short)FileInfoActions.WriteRequest).ToString() }.ToArray(), partIndex: 0, numOfParts: 1, packetReferenceId: Guid.NewGuid(),
                        content: new List<WebFileInfo>() { info }.ToBytesJson());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
        }

        /// <summary>
        /// Gives a fresh Guid on each call; it has no link to this instance's Guid.
        /// </summary>
        public Guid Random()
        {
            return Guid.NewGuid();
        }

        /// <summary>
        /// تولید پاسخ سمت سرور به درخواست نوشتن
        /// </summary>
        public static Packet GenerateWriteResponse(IEnumerable<string> fileNames, IEnumerable<bool> successes, IEnumerable<string> messages)
        {
            using (var perf = new PerfMonitor(nameof(GenerateWriteResponse)))
                try
                {
                    // The null checks run first, so the ?. operators in the later checks never see
                    // null.
                    if (fileNames == null)
                        throw new ArgumentNullException(nameof(fileNames));
                    if (successes == null)
                        throw new ArgumentNullException(nameof(successes));
                    if (messages == null)
                        throw new ArgumentNullException(nameof(messages));

                    if (fileNames?.Any() == false)
                        throw new ArgumentException("List is empty", nameof(fileNames));
                    if (successes?.Any() == false)
                        throw new ArgumentException("List is empty", nameof(successes));
                    if (messages?.Any() == false)
                        throw new ArgumentException("List is empty", nameof(messages));
                    // All three lists must have the same length; for example, counts of 2, 2 and 3
                    // throw. Each sequence may be enumerated again by Count, and once more by
                    // ToList below.
                    if (messages?.Count() != successes?.Count() || successes?.Count() != fileNames?.Count())
                        throw new ArgumentException("List counts are not equal");

                    // Args[0] holds the action code and Args[1] the serialized response, which
                    // DataReceived reads back from Args[1]. The Guid.Empty reference id set here
                    // is replaced on receipt by the packet's own reference id.
                    return new Packet(
                        type: PacketType.FileInfo,
                        action: (short)FileInfoActions.WriteResponse,
                        args: new List<string>
                        {
                        ((short)FileInfoActions.WriteResponse).ToString(),
                        new FileWriteResponseEventArgs()
                        {
                            Messages = messages?.ToList(),
                            PartNames = fileNames?.ToList(),
                            Successes = successes?.ToList(),
                            PacketReferenceId = Guid.Empty
                        }.ToString()
                        }.ToArray(),
                        partIndex: 0,
                        numOfParts: 1,
                        packetReferenceId: Guid.NewGuid());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
        }

        /// <summary>
        /// Single-file form: each value is wrapped in a one-element list, so the receiver sees the
        /// same shape as the list overload. A null message is allowed, but a null or empty file
        /// name is rejected.
        /// </summary>
        public static Packet GenerateWriteResponse(string fileName, bool success, string message)
        {
            using (var perf = new PerfMonitor(nameof(GenerateWriteResponse)))
                try
                {
                    if (fileName == null)
                        throw new ArgumentNullException(nameof(fileName));
                    if (fileName == "")
                        throw new ArgumentException("Argument is empty string", nameof(fileName));

                    return new Packet(
                        type: PacketType.FileInfo,
                        action: (short)FileInfoActions.WriteResponse,
                        args: new List<string>
                        {
                        ((short)FileInfoActions.WriteResponse).ToString(),
                        new FileWriteResponseEventArgs()
                        {
                            Messages = new List<string>(){ message },
                            PartNames = new List<string>(){ fileName },
                            Successes = new List<bool>(){ success }
                        }.ToString()
                        }.ToArray(),
                        partIndex: 0,
                        numOfParts: 1,
                        packetReferenceId: Guid.NewGuid());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
        }

        /// <summary>
        /// تولید درخواست شروع یک عدد فایل سمت سرور
        /// </summary>
        public static Packet GenerateCommitRequest(IEnumerable<string> orderList, string fileName, FileManagement_Parts filePart, Guid packetReferenceId, long crc, Guid entityGuid, Guid? fileGuid = null)
        {
            // Returns null both for a null or empty order list and for any exception, which is
            // logged, so callers must check for null rather than catch.
            using (var perf = new PerfMonitor(nameof(GenerateCommitRequest)))
                try
                {
                    if (orderList == null || !orderList.Any())
                        return null;

                    // FileGuid falls back to packetReferenceId when no fileGuid is passed; for
                    // example, calling without fileGuid makes both equal. The packet reuses the
                    // caller's reference id instead of creating a new one.
                    return new Packet(PacketType.FileInfo, (short)FileInfoActions.CommitRequest, args: new List<string>()
                    {
                        ((short)FileInfoActions.CommitRequest).ToString(),
                        new FileCommitRequestEventArgs()
                        {
                            Crc = crc, FilePart = filePart, PartNames = orderList.ToList(), FileName = fileName, PacketReferenceId = packetReferenceId,
                            FileGuid = fileGuid??packetReferenceId,
                            EntityGuid = entityGuid
                        }.ToString()
                    }.ToArray(), isSynced: false, partIndex: 0, numOfParts: 1, packetReferenceId: packetReferenceId);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
        }

        /// <summary>
        /// تولید جواب شروع یک عدد فایل سمت سرور
        /// </summary>
        public static Packet GenerateCommitResponse(long crc, bool success, string message, string fileName, string url, Guid packetReferenceId, Guid fileGuid)
        {
            using (var perf = new PerfMonitor(nameof(GenerateCommitResponse)))
                try
                {
                    // Unlike GenerateCommitRequest, failures here are logged and rethrown instead
                    // of turning into a null result.
                    if (fileName == null)
                        throw new ArgumentNullException(nameof(fileName), "String is null");
                    if (fileName == "")
                        throw new ArgumentException("String is empty", nameof(fileName));

                    return new Packet(PacketType.FileInfo, (short)FileInfoActions.CommitResponse, args: new List<string>()
                        {
                            ((short)FileInfoActions.CommitResponse).ToString(),
                            new FileCommitResponseEventArgs()
                            {
                                Crc = crc,
                                FileName = fileName,
                                Message = message,
                                Success = success,
                                Url = url,
                                FileGuid = fileGuid
                            }.ToString()
                        }.ToArray(), isSynced: false, partIndex: 0, numOfParts: 1,
                        packetReferenceId: packetReferenceId);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
        }

        /// <summary>
        /// تولید درخاست خواندن فایل از سمت سرور
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            // The request carries only the Modified timestamp in Args[1]. Any failure is logged
            // and returns null.
            using (var perf = new PerfMonitor(nameof(GenerateReadRequest)))
                try
                {
                    return new Packet(PacketType.FileInfo, (short)FileInfoActions.ReadRequest, args: new List<string>()
                    {
                        ((short)FileInfoActions.ReadRequest).ToString(),
                        new FileReadEventArgs(){Modified = modified }.ToString()
                    }.ToArray(), isSynced: false, partIndex: 0, numOfParts: 1, packetReferenceId: Guid.NewGuid());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
        }

        /// <summary>
        /// تولید پاسخ به درخاست خواندن فایل از سمت سرور
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebFileInfo> items, bool isSync = false)
        {
            using (var perf = new PerfMonitor(nameof(GenerateReadResponse)))
                try
                {
                    // isSync is forwarded to GeneratePackets. In DataReceived, a ReadResponse
                    // packet with IsSynced set goes to OnSync instead of OnReadResponse. A null
                    // sequence or an exception both yield null.
                    return items?.GeneratePackets(PacketType.FileInfo, (short)FileInfoActions.ReadResponse, null, isSync);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
        }

        /// <summary>
        /// تولید درخواست حذف فایل سمت سرور
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<WebFileInfo> items)
        {
            // A null sequence yields null, and exceptions are logged and return null.
            using (var perf = new PerfMonitor(nameof(GenerateDeleteRequest)))
                try
                {
                    return items?.GeneratePackets(PacketType.FileInfo, (short)FileInfoActions.DeleteRequest);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
        }

        /// <summary>
        /// Has no performance monitor or try/catch, so any exception reaches the caller unlogged. A
        /// received Reset packet is ignored by DataReceived.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebFileInfo> infos)
        {
            return infos.GeneratePackets(PacketType.FileInfo, (short)FileInfoActions.Reset);
        }

        #endregion Generator

        public void Dispose()
        {
            try
            {
                // A repeated call returns here, so the clearing runs only once.
                if (IsDisposed)
                    return;

                // The flag is set before the handlers are cleared, so any DataReceived call from
                // this point throws ObjectDisposedException.
                IsDisposed = true;

                // Assigning null inside the class drops every subscriber of that event at once.
                // Exceptions from this block are logged, never thrown.
                if (OnReadRequest != null)
                    OnReadRequest = null;
                if (OnWriteRequest != null)
                    OnWriteRequest = null;
                if (OnCommitRequest != null)
                    OnCommitRequest = null;
                if (OnReadResponse != null)
                    OnReadResponse = null;
                if (OnCommitResponse != null)
                    OnCommitResponse = null;
                if (OnSync != null)
                    OnSync = null;
                if (OnDeleteRequest != null)
                    OnDeleteRequest = null;
                if (OnReadRequest != null)
                    OnReadRequest = null;
                if (OnSync != null)
                    OnSync = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Each instance gets a new value at construction unless a setter or deserialization
        /// replaces it.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // This check runs before the performance monitor starts, so it is the only exception
            // that leaves the method. Every other exception is swallowed or logged below.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (var monitor = new PerfMonitor(nameof(DataReceived)))
                try
                {
                    // PacketActions is cast straight to FileInfoActions, and values with no case
                    // fall through to default and are ignored.
                    switch ((FileInfoActions)pack.PacketActions)
                    {
                        case FileInfoActions.WriteRequest:
                            // The content is parsed only to count items, while handlers still
                            // receive the raw packet. If a handler throws, the count is not added,
                            // because control jumps to the outer catch.
                            var data = pack.PacketContents.FromJson<List<WebFileInfo>>();
                            await RaiseEvent(OnWriteRequest, this,
                                 new ConnectionEventArgs<WebFileInfo>(pack, connectionUniqueId, connection), connection.cancellationToken);
                            ServerRequests += data.Count;
                            break;
                        case FileInfoActions.WriteResponse:
                            // Args[0] holds the action code and Args[1] the JSON payload.
                            // Connection and packet part data are copied in so the handler can
                            // reply on the same connection. A packet with fewer than two args
                            // fails here and is logged by the outer catch.
                            var writeResponse = pack.Args[1].FromJson<FileWriteResponseEventArgs>();
                            writeResponse.Connection = connection;
                            writeResponse.ConnectionUniqueId = connectionUniqueId;
                            writeResponse.PacketReferenceId = pack.PacketReferenceId;
                            writeResponse.Part = pack.Part;
                            writeResponse.TotalParts = pack.TotalParts;
                            await RaiseEvent(OnWriteResponse, this, writeResponse, connection.cancellationToken);
                            break;
                        case FileInfoActions.CommitRequest:
                            var commitRequest = pack.Args[1].FromJson<FileCommitRequestEventArgs>();
                            commitRequest.Connection = connection;
                            commitRequest.ConnectionUniqueId = connectionUniqueId;
                            commitRequest.PacketReferenceId = pack.PacketReferenceId;
                            commitRequest.Part = pack.Part;
                            commitRequest.TotalParts = pack.TotalParts;
                            await RaiseEvent(OnCommitRequest, this, commitRequest, connection.cancellationToken);
                            break;
                        case FileInfoActions.CommitResponse:
                            var commitResponse = pack.Args[1].FromJson<FileCommitResponseEventArgs>();
                            commitResponse.Connection = connection;
                            commitResponse.ConnectionUniqueId = connectionUniqueId;
                            commitResponse.PacketReferenceId = pack.PacketReferenceId;
                            commitResponse.Part = pack.Part;
                            commitResponse.TotalParts = pack.TotalParts;
                            await RaiseEvent(OnCommitResponse, this, commitResponse, connection.cancellationToken);
                            break;

                        case FileInfoActions.ReadRequest:
                            var readRequest = pack.Args[1].FromJson<FileReadEventArgs>();
                            readRequest.ConnectionUniqueId = connectionUniqueId;
                            readRequest.Connection = connection;
                            readRequest.PacketReferenceId = pack.PacketReferenceId;
                            readRequest.Part = pack.Part;
                            readRequest.TotalParts = pack.TotalParts;
                            await RaiseEvent(OnReadRequest, this, readRequest, connection.cancellationToken);
                            break;

                        case FileInfoActions.ReadResponse:
                            // The local catch logs every handler failure, including
                            // OperationCanceledException, which the outer catch would otherwise
                            // skip logging.
                            var eventArgs = new ConnectionEventArgs<WebFileInfo>(pack, connectionUniqueId, connection);
                            try
                            {
                                if (pack.IsSynced)
                                    await RaiseEvent(OnSync, this, eventArgs, connection.cancellationToken);
                                else
                                    await RaiseEvent(OnReadResponse, this, eventArgs, connection.cancellationToken);
                            }
                            catch (Exception ex)
                            {
                                WebErrorLog.ErrorLogInstance.StartLog(ex);
                            }
                            break;

                        case FileInfoActions.DeleteRequest:
                            // Like the read response, handler failures, cancellation included, are
                            // logged here and do not reach the outer catch.
                            var deleteRequest = new ConnectionEventArgs<WebFileInfo>(pack, connectionUniqueId, connection);
                            try
                            {
                                await RaiseEvent(OnDeleteRequest, this, deleteRequest, connection.cancellationToken);
                            }
                            catch (Exception ex)
                            {
                                WebErrorLog.ErrorLogInstance.StartLog(ex);
                            }
                            break;

                        // GetFileRequest and Reset are accepted but do nothing.
                        case FileInfoActions.GetFileRequest:
                            break;

                        case FileInfoActions.Reset:

                            break;

                        default:
                            break;
                    }

                }
                catch (OperationCanceledException)
                {
                    //Do Not log
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);

                }
        }
    }
}
