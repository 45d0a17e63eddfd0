/*
 * Serves both as a name/value setting record and as the packet endpoint for the AppSettings packet
 * type. The static Generate methods turn a read, save, save-reply or reset intent into packets
 * tagged with an AppSettingsActions code. The instance method DataReceived switches on that same
 * code and raises one of five async events for subscribers. ReadRequest packets carry their
 * arguments as JSON in Args[1], while the save and read-response cases wrap the whole packet in
 * event args. Dispose marks the object unusable and drops every subscriber.
 */
using PacketParser.EventArgs;
using SharedPerformanceEntites.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// تنظیمات در سرور
    /// </summary>
    [Serializable]
    public class WebApplicationSetting : IApplicationSetting, IReceiver, INpDisposable
    {
        private const int ChunckSizeKB = 100;

        #region Events
        /// <summary>
        /// زمانی که برای خواندن اطلاعات در تقاضایی رد و بل می شود
        /// </summary>
        public event Func<object, AppSettingsReadEventArgs, Task> OnReadRequest;
        /// <summary>
        /// زمانی که داده ای ارسال شده
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebApplicationSetting>, Task> OnReadResponse;
        /// <summary>
        /// زمانی که برای ذخیره سازی در تقاضایی رد و بل می شود
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebApplicationSetting>, Task> OnSaveRequest;
        /// <summary>
        /// زمانی که داده ای ارسال شده
        /// </summary>
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        /// <summary>
        /// زمانی که سلسله تغییرات شروع می گردد
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebApplicationSetting>, Task> OnSync;
        #endregion Events
        #region Properties
        #region ApplicationSetting
        /// <summary>
        /// نام فیلد
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// مقدار ذخیره شده
        /// </summary>
        public string Val { get; set; } = "";
        #endregion ApplicationSetting
        #region ApplicationSetting
        /// <summary>
        /// زمانی که آخرین بار به روز رسانی شده است
        /// </summary>
        public DateTime Modified { get; set; }
        #endregion ApplicationSetting
        #region IDisposable
        /// <summary>
        /// آیا آزاد سازی منابع انجام شده است یا خیر
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }
        #endregion IDisposable
        #endregion Properties
        #region Generate
        /// <summary>
        /// ایجاد بسته تقاضای دریافت داده
        /// </summary>
        /// <param name="requestedUId">کد کاربر درخواست کننده</param>
        /// <param name="modified">زمان تغییر</param>
        /// <returns></returns>
        public static Packet GenerateReadRequest(int requestedUId, DateTime modified)
        {
            // Every generator runs inside a PerfMonitor scope tagged with its method and file
            // name, and this one logs a failure before rethrowing it, so callers still see the
            // exception.
            using (var monitor = new PerfMonitor("GenerateReadRequest", "WebApplicationSetting.cs"))
                try
                {
                    // Args[0] is the action code as text. Args[1] must be the serialized read
                    // arguments, because DataReceived parses exactly index 1 for ReadRequest
                    // packets.
                    var _args = new List<string>()
                {
                    ((short)AppSettingsActions.ReadRequest).ToString(),
                };
                    // A read request is always a single part (Part 0 of TotalParts 1) with an
                    // empty reference id. Modified is the caller's timestamp, which reaches
                    // OnReadRequest subscribers on the receiving side.
                    var _readRequest = new AppSettingsReadEventArgs() { Modified = modified, Part = 0, TotalParts = 1, PacketReferenceId = Guid.Empty };
                    _args.Add(_readRequest.ToString());

                    return new Packet(PacketType.AppSettings,
                        (short)AppSettingsActions.ReadRequest,
                        args: _args.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
        }
        /// <summary>
        /// ایجاد بسته پاسخ به تقاضای دریافت داده
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebApplicationSetting> items, bool isSync = false)
        {
            // A null or empty sequence throws NullReferenceException here, before the monitor and
            // the try block, so this case is neither logged nor turned into null. For a lazy
            // sequence, Count() enumerates it once before GeneratePackets walks it again.
            if (items == null || items.Count() <= 0)
                throw new NullReferenceException();
            using (var monitor = new PerfMonitor("GenerateReadResponse", "WebApplicationSetting.cs"))
                try
                {
                    // isSync is forwarded to GeneratePackets. On receipt, DataReceived routes
                    // ReadResponse packets whose IsSynced is set to OnSync rather than
                    // OnReadResponse.
                    return items?.GeneratePackets(PacketType.AppSettings, (short)AppSettingsActions.ReadResponse, null, isSync);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Unlike the other generators, a failure here is logged and returns null
                    // instead of rethrowing, so callers must check for null.
                    return null;
                }
        }
        /// <summary>
        /// ایجاد بسته تقاضای ذخیره داده
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebApplicationSetting> settings)
        {
            using (var monitor = new PerfMonitor("GenerateSaveRequest", "WebApplicationSetting.cs"))
                try
                {
                    // A null settings sequence yields null through the null-conditional call
                    // rather than an exception; the save-response and reset generators behave the
                    // same way.
                    return settings?.GeneratePackets(PacketType.AppSettings, (short)AppSettingsActions.SaveRequest);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
        }
        /// <summary>
        /// ایجاد بسته پاسخ به تقاضای ذخیره داده
        /// </summary>
        /// <param name="responses"></param>
        /// <returns></returns>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (var monitor = new PerfMonitor("GenerateSaveResponse", "WebApplicationSetting.cs"))
                try
                {
                    return responses?.GeneratePackets(PacketType.AppSettings, (short)AppSettingsActions.SaveResponse);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
        }
        /// <summary>
        /// ایجاد بسته ریست کردن بر روی لیست تنظیمات مشخص شده
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static List<Packet> GenerateReset(IEnumerable<WebApplicationSetting> settings)
        {
            using (var monitor = new PerfMonitor("GenerateReset", "WebApplicationSetting.cs"))
                try
                {
                    // Reset packets are built here, but DataReceived takes no action when it
                    // receives one.
                    return settings?.GeneratePackets(PacketType.AppSettings, (short)AppSettingsActions.Reset);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
        }
        #endregion Generate
        #region Receiver
        /// <summary>
        /// Receives the packet
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="ConnectionUniqueId"></param>
        /// <param name="connection"></param>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            // This check runs before anything else, so once Dispose has cleared the events, every
            // further packet fails with ObjectDisposedException instead of reaching a handler.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor("DataReceived", "WebApplicationSetting.cs"))
                try
                {
                    // PacketActions is cast straight to AppSettingsActions. A code with no
                    // matching case falls to default, and the packet is dropped without any log.
                    switch ((AppSettingsActions)pack.PacketActions)
                    {
                        case AppSettingsActions.SaveRequest:
                            // ENTRY POINT WITH SUPPLIER --->
                            var saveRequest = new ConnectionEventArgs<WebApplicationSetting>(pack, ConnectionUniqueId, connection);
                            try
                            {
                                // Each handler call gets the connection's cancellation token and
                                // the same 60 argument. Any exception from it, cancellation
                                // included, is caught and logged in this case's own block, so it
                                // never propagates to the caller.
                                await OnSaveRequest.RaiseEvent(this, saveRequest, connection.cancellationToken, 60);
                            }
                            catch (Exception ex)
                            {
                                WebErrorLog.ErrorLogInstance.StartLog(ex);
                            }
                            break;
                        case AppSettingsActions.SaveResponse:
                            var saveResponse = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
                            try
                            {
                                await OnSaveResponse.RaiseEvent(this, saveResponse, connection.cancellationToken, 60);
                            }
                            catch (Exception ex)
                            {
                                WebErrorLog.ErrorLogInstance.StartLog(ex);
                            }
                            break;
                        case AppSettingsActions.ReadRequest:
                            // ENTRY POINT WITH CLIENT --->
                            var readRequest = pack.Args[1].FromJson<AppSettingsReadEventArgs>(true);
                            // The connection id and the connection come from this receive call,
                            // not from the parsed payload, and are set before subscribers run.
                            readRequest.ConnectionUniqueId = ConnectionUniqueId;
                            readRequest.Connection = connection;
                            try
                            {
                                await OnReadRequest.RaiseEvent(this, readRequest, connection.cancellationToken, 60);
                            }
                            catch (Exception ex)
                            {
                                WebErrorLog.ErrorLogInstance.StartLog(ex);
                            }
                            break;
                        case AppSettingsActions.ReadResponse:
                            // ENTRY POINT WITH SUPPLIER --->
                            var readResponse = new ConnectionEventArgs<WebApplicationSetting>(pack, ConnectionUniqueId, connection);
                            try
                            {
                                // The packet's IsSynced flag selects the event: synced read
                                // responses go to OnSync and plain ones to OnReadResponse, both
                                // with the same wrapped args.
                                if (pack.IsSynced)
                                    await OnSync.RaiseEvent(this, readResponse, connection.cancellationToken, 60);
                                else
                                    await OnReadResponse.RaiseEvent(this, readResponse, connection.cancellationToken, 60);
                            }
                            catch (Exception ex)
                            {
                                WebErrorLog.ErrorLogInstance.StartLog(ex);
                            }
                            break;
                        case AppSettingsActions.Reset:
                            break;
                        default:
                            break;
                    }
                }
                catch (OperationCanceledException) { throw; }
                catch (Exception ex)
                {
                    // Cancellation that escapes the cases is rethrown above; any other exception
                    // is only logged, so DataReceived completes normally.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }
        #endregion Receiver
        #region IDisposable
        /// <summary>
        /// Releases all resource used by this object.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Dispose is idempotent: the flag is set first, and a second call returns at once.
                if (this.IsDisposed)
                    return;
                this.IsDisposed = true;

                // Clearing all five events releases this object's references to its subscribers,
                // and later packets are refused by the IsDisposed check in DataReceived.
                if (OnReadRequest != null)
                    OnReadRequest = null;
                if (OnReadResponse != null)
                    OnReadResponse = null;
                if (OnSaveRequest != null)
                    OnSaveRequest = null;
                if (OnSaveResponse != null)
                    OnSaveResponse = null;
                if (OnSync != null)
                    OnSync = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion IDisposable
    }
}
