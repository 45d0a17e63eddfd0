/*
 * Models a text message for Telegram and also acts as a packet receiver for telegram-message
 * packets. Callers get a preset instance from one of the static factories, set Message, and send
 * it in one of two ways: Sent2web/Sent2webAsync post the whole serialised entity as a Base64 form
 * field, and SentToSever wraps the text with caller details before posting the entity through
 * Utilities.PostToApi. Reading Message appends any pending Url once and then clears Url, so the
 * first read consumes the link. When a packet arrives, DataReceived routes it by its action to the
 * OnSaveRequest or OnSaveResponse event, and Dispose detaches both events.
 */
using Nito.AsyncEx;
using Newtonsoft.Json;
using PacketParser.EventArgs;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// Serialisable entity whose public properties form the payload sent to the web service. It
    /// also implements IReceiver so a connection can hand it incoming packets.
    /// </summary>
    [Serializable]
    public class WebTelegramMessage : Serializable<WebTelegramMessage>, IReceiver, SharedPerformanceEntites.Entities.Interfaces.INpDisposable, IDisposable
    {

        /// <summary>
        /// Upper bound on the stored text: setting a 5,000-character value keeps only its first
        /// 4,000 characters.
        /// </summary>
        int MaxLen = 4_000;
        private string message;
        public string Message
        {
            // Each read has a side effect. If Url is set, it is joined to the stored text after a
            // CRLF and Url is reset to "", so later reads return the same text without adding the
            // link again. The appended link does not count against MaxLen.
            get
            {
                if (!string.IsNullOrEmpty(this.Url))
                {
                    message = message + "\r\n" + this.Url;
                    Url = "";
                }
                return message;
            }

            set
            {
                // Null and empty values are stored unchanged; only longer strings are cut.
                if (!string.IsNullOrEmpty(value) && value.Length > MaxLen)
                {
                    value = value.Substring(0, MaxLen);
                }
                message = value;
            }
        }
        /// <summary>
        /// Shared by all instances; when set on Windows, Sent2webAsync_ uses it to look up the user
        /// name.
        /// </summary>
        public static IWindowsPlatform WindowsPlatform { get; set; }
        /// <summary>
        /// telegram api https://core.telegram.org/bots/api
        /// </summary>
        public string ApiKey { get; set; }
        public long ContactId { get; set; }
        /// <summary>
        /// telegram id number ex:+98123456 or telegram username ex:@abc123
        /// </summary>
        public string ContactInfo { get; set; }
        public EnTelegramType contactType { get; set; }
        public string ImageUrl { get; set; }
        public string ImageName { get; set; }
        public string VideoUrl { get; set; }
        public string VideoName { get; set; }
        public string FileUrl { get; set; }
        public string FileName { get; set; }
        public string Url { get; set; }
        public string UrlCaption { get; set; }
        public event Func<object, EventArgs.SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebTelegramMessage>, Task> OnSaveRequest;
        /// <summary>
        /// Wraps the given messages as save-request packets of type TelegramMessage. A null input
        /// returns null, and any failure is logged and then rethrown to the caller.
        /// </summary>
        public static System.Collections.Generic.List<Packet> GenerateSaveRequest(IEnumerable<WebTelegramMessage> Messages)
        {
            using (new PerfMonitor())
            {
                try
                {
                    return Messages == null ? null : Messages.GeneratePackets<WebTelegramMessage>(PacketType.TelegramMessage, (short)TelegramMessageActions.SaveRequest);
                }
                catch (Exception exception)
                {
                    exception.StartLog();
                    throw;
                }
            }
        }
        /// <summary>
        /// Counterpart of GenerateSaveRequest that wraps SaveResponse items as save-response
        /// packets, with the same null and error handling.
        /// </summary>
        public static System.Collections.Generic.List<Packet> GenerateSaveResponse(IEnumerable<EventArgs.SaveResponse> responses)
        {
            using (new PerfMonitor())
            {
                try
                {
                    return responses == null ? null : responses.GeneratePackets<EventArgs.SaveResponse>(PacketType.TelegramMessage,
                        (short)TelegramMessageActions.SaveResponse);
                }
                catch (Exception exception)
                {
                    exception.StartLog();
                    throw;
                }
            }
        }
        private const int ChunckSizeKB = 100;
        /// <summary>
        /// Excluded from XML and JSON output, so the disposal state never travels in the serialised
        /// payload.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }
        /// <summary>
        /// Guid of received entity of source
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public System.DateTime Modified { get; set; } = System.DateTime.Now;
        /// <summary>
        /// The factories below each return a new, preset instance addressed to a group, with a
        /// fixed ApiKey and ContactInfo; callers only need to set Message.
        /// </summary>
        public static WebTelegramMessage GetNp_AccountingImportFromHost_bot()
        {
            return new WebTelegramMessage { ApiKey = "<ACCOUNTING_IMPORT_BOT_TOKEN>", ContactInfo = "@accounting_import_group", contactType = EnTelegramType.Group };
        }
        public static WebTelegramMessage GetNp_Advertise_bot()
        {
            return new WebTelegramMessage { ApiKey = "<ADVERTISE_BOT_TOKEN>", ContactInfo = "@advertise_group", contactType = EnTelegramType.Group };
        }
        public static WebTelegramMessage GetNp_Lk_bot()
        {
            return new WebTelegramMessage { ApiKey = "<LK_BOT_TOKEN>", ContactInfo = "@lk_group", contactType = EnTelegramType.Group };
        }
        public static WebTelegramMessage GetNp_Ticket_bot()
        {
            return new WebTelegramMessage { ApiKey = "<TICKET_BOT_TOKEN>", ContactInfo = "@ticket_reporter_group", contactType = EnTelegramType.Group };
        }
        /// <summary>
        /// Unlike most presets, this one also sets Url and UrlCaption, so the first read of Message
        /// appends the link.
        /// </summary>
        public static WebTelegramMessage GetNp_Supporter_bot(string telegramUrl = "http://www.company.example", string telegramUrlCaption = "مشاهده جزئیات خطا")
        {
            return new WebTelegramMessage
            {
                ApiKey = "<SUPPORTER_BOT_TOKEN>",
                ContactInfo = "@supporter_error_group",
                contactType = EnTelegramType.Group,
                Url = telegramUrl,
                UrlCaption = telegramUrlCaption,
            };
        }

        /// <summary>
        /// Also sets Url and UrlCaption, so the link is appended to the text on the first read of
        /// Message.
        /// </summary>
        public static WebTelegramMessage GetNp_GpsLog_bot(string telegramUrl = "http://www.company.example", string telegramUrlCaption = "مشاهده جزئیات خطا")
        {
            return new WebTelegramMessage
            {
                ApiKey = "",
                ContactInfo = "@gps_log_group",
                contactType = EnTelegramType.Group,
                Url = telegramUrl,
                UrlCaption = telegramUrlCaption,
            };
        }

        public static WebTelegramMessage GetNp_ErrorHandler_bot()
        {
            return new WebTelegramMessage { ApiKey = "<ERROR_HANDLER_BOT_TOKEN>", ContactInfo = "@error_handler_group", contactType = EnTelegramType.Group };
        }

        public static WebTelegramMessage GetNp_Wordpress_bot()
        {
            return new WebTelegramMessage { ApiKey = "<WORDPRESS_BOT_TOKEN>", ContactInfo = "@wordpress_exception_group", contactType = EnTelegramType.Group };
        }
        /// <summary>
        /// Blocking wrapper that runs the async send inside AsyncContext.Run and returns the
        /// service's reply text.
        /// </summary>
        public string Sent2web(string message = "", short tryCount = 1, Guid? guid = null)
        {
            return AsyncContext.Run(() => this.Sent2webAsync(message, tryCount, guid));
        }
        /// <summary>
        /// Moves the send onto the thread pool with Task.Run and returns the reply text, or an
        /// error string in place of an exception.
        /// </summary>
        public Task<string> Sent2webAsync(string message = "", short tryCount = 1, Guid? guid = null)
        {
            return Task.Run(() => Sent2webAsync_(message, tryCount, guid));
        }

        /// <summary>
        /// Caller attributes fill in the calling member, file and line, so callers normally pass
        /// only the message. Returns Failed when there is no text or when the API reports a non-Ok
        /// status, and wraps any exception in the result after logging it.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SentToSever(string message = "", short tryCount = 1, Guid? guid = null, [CallerMemberName] string memberName = "",
       [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            try
            {
                if (guid != null && guid != null && guid != Guid.Empty)
                {
                    Guid = guid.Value;
                }
                if (!string.IsNullOrEmpty(message))
                {
                    // A non-empty argument replaces the stored text. An empty argument keeps
                    // whatever Message already holds.
                    Message = message;
                }
                if (string.IsNullOrEmpty(Message))
                {
                    return new ReturnedSaveFuncInfo(ReturnedState.Failed, "no data for send!");
                }
                // Reading Message here also consumes Url, so the link ends up inside the
                // "#Message:" part of the description.
                Message = CreateMessage(Message, sourceFilePath, memberName, sourceLineNumber);
                WebResponse<string> response = await Utilities.PostToApi<string, WebTelegramMessage>(this, "https://webservice.example/Telegram/SendMessageAsync/");
                if (response.ResponseStatus != ResponseStatus.Ok)
                {
                    return new ReturnedSaveFuncInfo(ReturnedState.Failed, response.Describtion);
                }
                return new ReturnedSaveFuncInfo();
            }
            catch (Exception e)
            {
                e.StartLog();
                return new ReturnedSaveFuncInfo(e);
            }
        }
        /// <summary>
        /// Builds a tagged description. For example, ("boom", "src/Entities/A.cs", "Run", 42) gives
        /// "ClassName:A.cs", "#FuncName:Run", "#LineNumber:42" and "#Message:boom" on separate
        /// CRLF-separated lines. Only '/' is used as the separator, so a path with only '\'
        /// separators is kept whole.
        /// </summary>
        public string CreateMessage(string message, string sourceFilePath, string memberName, int sourceLineNumber)
        {
            try
            {
                string describtion = "ClassName:";
                if (!string.IsNullOrEmpty(sourceFilePath))
                {
                    var funcSourcePath = sourceFilePath.Split('/');
                    if (funcSourcePath != null && funcSourcePath.Any())
                    {
                        describtion += funcSourcePath.Last();
                    }
                    else
                    {
                        describtion += sourceFilePath;
                    }
                }
                describtion = describtion + "\r\n#FuncName:" + memberName;
                describtion = describtion + String.Format("\r\n#LineNumber:{0}", sourceLineNumber);
                describtion = describtion + "\r\n#Message:" + message;
                return describtion;
            }
            catch (Exception e)
            {
                e.StartLog();
                // On any formatting error the caller gets a fixed notice in place of the message
                // text, so the send still goes ahead.
                return "error in parse Data check error logger";
            }
        }

        /// <summary>
        /// Posts the entity, serialised with ToString(Formatting.None) and then Base64-encoded, as
        /// the form field "message", and returns the response body as text.
        /// </summary>
        private async Task<string> Sent2webAsync_(string message = "", short tryCount = 1, Guid? guid = null)
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    if (guid != null && guid != null && guid != Guid.Empty)
                    {
                        Guid = guid.Value;
                    }
                    if (!string.IsNullOrEmpty(message))
                    {
                        Message = message;
                    }
                    // The check uses the stored text, so an empty argument still sends if Message
                    // was set beforehand.
                    if (string.IsNullOrEmpty(Message))
                    {
                        return "no data for send!";
                    }
                    if (Environment.OSVersion.Platform == System.PlatformID.Win32NT && WindowsPlatform != null)
                    {
                        message = message + "\r\n hostName:#" + WindowsPlatform.GetUsername();
                    }
                    var httpClient = new HttpClient();
                    var content = new FormUrlEncodedContent(new Dictionary<string, string> { { "message", this.ToString(Formatting.None).ToBase64() } });
                    var response = await httpClient.PostAsync("https://webservice.example/Telegram/SendMessage/", content);
                    return await response.Content.ReadAsStringAsync();
                }
                catch (HttpRequestException)
                {
                    return "error!";
                }
                catch (OperationCanceledException) { return "Task Cancelled!"; }
                catch (Exception exception)
                {
                    // Any other error is retried after one second with one fewer attempt. With
                    // tryCount = 1 there is one retry at 0, and a second failure falls through.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await Sent2webAsync(message, (short)(tryCount - 1), guid);
                    }
                    else if (!exception.Message.ToLower().Contains("An error occurred while sending the request".ToLower()))
                    {
                        exception.StartLog("DAL Proj");
                    }
                    return exception.Message;
                }
            }
        }
        /// <summary>
        /// Refuses work after Dispose. The packet's action selects which event to raise, and the
        /// connection's cancellation token is passed to the handlers.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            using (new PerfMonitor())
            {
                try
                {
                    switch ((TelegramMessageActions)pack.PacketActions)
                    {
                        case TelegramMessageActions.SaveRequest:
                            // If nothing is subscribed, the packet is dropped without building
                            // event args.
                            if (OnSaveRequest == null) return;
                            EventArgs.ConnectionEventArgs<WebTelegramMessage> f2 = new EventArgs.ConnectionEventArgs<WebTelegramMessage>(pack, ConnectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveRequest, this, f2, connection.cancellationToken);
                            break;
                        case TelegramMessageActions.SaveResponse:
                            if (OnSaveResponse == null) return;
                            SaveResponseEventArgs f = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, f, connection.cancellationToken);
                            break;
                    }
                }
                catch (OperationCanceledException) { throw; }
                catch (Exception exception)
                {
                    exception.StartLog();
                }
            }
        }
        /// <summary>
        /// Safe to call more than once, because later calls return at once. It clears both event
        /// subscriber lists, and any error is logged rather than thrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                // The flag is set before the events are cleared, so DataReceived rejects new
                // packets from this point on.
                IsDisposed = true;
                if (OnSaveRequest != null)
                {
                    OnSaveRequest = null;
                }
                if (OnSaveResponse != null)
                {
                    OnSaveResponse = null;
                }
            }
            catch (Exception exception)
            {
                exception.StartLog();
            }
        }
    }
}
