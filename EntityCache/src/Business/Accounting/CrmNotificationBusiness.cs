/*
 * Holds one CRM call notification: it builds display text for a phone event and, when given a
 * lifetime, closes itself after that time. The millisecond constructor starts a countdown that
 * runs once per second, raises OnDisposeRemain with the seconds left, and pushes the deadline back
 * while paused. When the time runs out, the countdown calls Dispose. RaiseOnNotificationChange
 * copies in a newer call event and restarts the full lifetime. Dispose cancels the shared token,
 * which stops the loop, and raises OnDispose.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Notification;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using PacketParser;
using System.Threading;
using static PacketParser.Entities.WebErrorLog;

namespace EntityCache.Business.Accounting
{
    public class DisposeRemainEventArgs : EventArgs
    {
        /// <summary>
        /// Whole seconds left before auto-dispose; the value is truncated, so 12.8 seconds is
        /// reported as 12.
        /// </summary>
        public int RemainSecondsNotif { get; internal set; }
    }

    public class CrmNotificationBusiness : Serializable<CrmNotificationBusiness>, ICrmNotification, IDisposable
    {
        /// <summary>
        /// Shared by the countdown and Dispose: cancelling it ends a pending Task.Delay and tells
        /// the loop's finally block not to call Dispose again.
        /// </summary>
        CancellationTokenSource token = new CancellationTokenSource();
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        private short _ordinal;

        /// <summary>
        /// Kept so that RaiseOnNotificationChange can restart the full lifetime; _AsutoDisposeTime
        /// is the current deadline, which pausing and changes move forward.
        /// </summary>
        int _maxAliveMiliseconds;
        DateTime _AsutoDisposeTime;

        public event Func<object, EventArgs, Task> OnDispose;
        public event Func<object, EventArgs, Task> OnOridinalChanged;
        public event Func<object, EventArgs, Task> OnChange;
        public event Func<object, DisposeRemainEventArgs, Task> OnDisposeRemain;

        /// <summary>
        /// Text is chosen by Type, and for IncomingCall IsIncoming selects the outgoing form or the
        /// incoming form. Several cases read Co.Number, so those need Co set, and any unlisted type
        /// gives an empty string.
        /// </summary>
        public string Body
        {
            get
            {
                switch (Type)
                {
                    case EnumNotification.IncomingCall:
                        if (!IsIncoming)
                            return $"تماس خروجی با {DialedNumber} {Name} از {Co.Number} {OperatorName}";
                        else
                            return $"تماس ورودی {Co.Number} {OperatorName}";

                    case EnumNotification.Comuinication:
                        return $"{Number} {Name} مدت مکالمه: {Duration}";

                    case EnumNotification.NoReply:
                        return $"تماس ورودی به خط {Co.Number} {OperatorName} از شماره {DialedNumber} {Name}";

                    case EnumNotification.MissCall:
                        return $"تماس از دست رفته";

                    case EnumNotification.AmiConnect:
                        return "برقراری ارتباط با دستگاه";

                    case EnumNotification.AmiDisConnect:
                        return "قطع ارتباط با دستگاه";

                    case EnumNotification.LineUnregistered:
                        return $"قطع ارتباط خط متصل شماره {Co.Number}";

                    default:
                        return "";
                }
            }
        }
        public string Duration { get; set; }
        public EnumNotification Type { get; set; }
        public DateTime EventTime { get; set; }
        public string DialedNumber { get; set; }
        public bool IsIncoming { get; set; }
        public string CallerIdNumber { get; set; }
        /// <summary>
        /// Prefers DialedNumber and falls back to CallerIdNumber when the dialed number is null or
        /// empty.
        /// </summary>
        public string Number
        {
            get
            {
                if (string.IsNullOrEmpty(DialedNumber))
                    return CallerIdNumber;
                else
                    return DialedNumber;
            }
        }
        public Guid CoGuid => Co.Guid;
        public EntityCache.Business.Crm.CallingLineBusiness Co { get; set; }

        /// <summary>
        /// This constructor starts no countdown, so such an instance never disposes itself.
        /// </summary>
        public CrmNotificationBusiness()
        {

        }

        /// <summary>
        /// Recomputed on every read by parsing Number to a long and looking it up; it is null when
        /// there is no number.
        /// </summary>
        [JsonIgnore]
        public List<TafsilNumberBusiness> TafsilNumber
        {
            get
            {
                if (string.IsNullOrEmpty(Number))
                    return null;
                return TafsilNumberBusiness.GetInfo(Number.ParseToLong());
            }
        }

        /// <summary>
        /// A null Co is looked up as Guid.Empty, and a cashier that is not found gives an empty
        /// string.
        /// </summary>
        public string OperatorName => CashierBussiness.Get(Co?.CashierGuid ?? Guid.Empty)?.Name ?? "";

        /// <summary>
        /// Takes the customer name of the first matched number. If that is empty, it falls back to
        /// the cashier name of the calling line found by Number, fetched synchronously; with no
        /// matches it returns null.
        /// </summary>
        public string Name
        {
            get
            {
                if (TafsilNumber == null || TafsilNumber.Count <= 0)
                    return null;
                var name = CusBusiness.Get(TafsilNumber[0].TafsilGuid)?.FullName ?? "";

                if (string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(Number))
                    name = Nito.AsyncEx.AsyncContext.Run(() => EntityCache.Business.Crm.CallingLineBusiness.GetAsync(Number))?.CashierName ?? "";

                return name;
            }
        }

        /// <summary>
        /// Starts the countdown at once without awaiting it; the loop runs until the deadline
        /// passes, then calls Dispose, or until Dispose cancels the token.
        /// </summary>
        public CrmNotificationBusiness(int MaxAliveMiliseconds)
        {
            _maxAliveMiliseconds = MaxAliveMiliseconds;
            _AsutoDisposeTime = DateTime.Now.AddMilliseconds(MaxAliveMiliseconds);
            AutoNotificationDispose();
        }

        private async Task AutoNotificationDispose()
        {
            var monitor = new PerfMonitor(nameof(AutoNotificationDispose));
            try
            {
                // While paused, each pass moves the deadline forward by as much as it waits, so
                // the time left stays frozen. With 30 s left, five paused passes still leave about
                // 30 s when the pause ends.
                while (DateTime.Now < _AsutoDisposeTime)
                {
                    if (is_Pause)
                    {
                        _AsutoDisposeTime = _AsutoDisposeTime.AddMilliseconds(1000);
                        await Task.Delay(1000, token.Token);
                        continue;
                    }
                    OnDisposeRemain?.Invoke(this, new DisposeRemainEventArgs
                    {
                        RemainSecondsNotif = (int)_AsutoDisposeTime.Subtract(DateTime.Now).TotalSeconds
                    });
                    await Task.Delay(1000, token.Token);
                }
            }
            catch (TaskCanceledException)
            {

            }
            catch (OperationCanceledException)
            {

            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
            finally
            {
                monitor.Dispose();
                // A loop that ends by timeout, or by an unexpected error, disposes itself; after
                // cancellation, Dispose has already run, and this check stops OnDispose from being
                // raised twice.
                if (!token.IsCancellationRequested)
                    Dispose();
            }
        }

        /// <summary>
        /// Uses only the time of day of both values and ignores the date. It joins the non-zero
        /// hour, minute and second parts and adds a "ago" suffix. Under 3 seconds with zero hours
        /// and minutes, the text becomes the "now" label; 1 h 0 m 5 s gives the hours, a joiner,
        /// then the seconds.
        /// </summary>
        public static string SetNotificationTimerLabel(DateTime time)
        {
            string ret = "";
            try
            {
                var span = DateTime.Now.TimeOfDay - time.TimeOfDay;
                int Hours = span.Hours;
                int Mins = span.Minutes;
                int Secs = span.Seconds;

                if (Hours != 0)
                {
                    ret += $"{Hours} ساعت";
                    if (Mins != 0 || Secs != 0)
                        ret += " و ";
                }

                if (Mins != 0)
                {
                    ret += string.Format("{0} دقیقه", Mins);
                    if (Secs != 0)
                        ret += " و ";
                }
                if (Secs != 0)
                    ret += string.Format("{0} ثانیه", Secs);

                ret += " پیش ";

                if (Hours == 0 && Mins == 0 && Secs < 3)
                    ret = "هم اکنون";
            }
            catch (Exception ex)
            {
                ex.StartLog();
                ret = "";
            }
            return ret;
        }

        /// <summary>
        /// Besides copying the call fields, this resets the deadline to the full lifetime from now.
        /// OnChange is invoked without awaiting the task it returns.
        /// </summary>
        public void RaiseOnNotificationChange(EntityCache.Business.Crm.CallingLogBusiness lastEvent)
        {
            IsIncoming = lastEvent.IsIncoming;
            DialedNumber = lastEvent.DialedNumber;
            CallerIdNumber = lastEvent.CallerIdNumber;
            Type = lastEvent.Status;
            Duration = lastEvent.str_Duration;
            _AsutoDisposeTime = DateTime.Now.AddMilliseconds(_maxAliveMiliseconds);
            OnChange?.Invoke(this, new EventArgs());
        }

        public short Ordinal
        {
            get => _ordinal;
            set
            {
                _ordinal = value;
                // The setter blocks until every OnOridinalChanged handler has finished.
                Nito.AsyncEx.AsyncContext.Run(() => RaiseOnOridinalChangedEvent());
            }
        }

        public short Ring { get; set; }

        private async Task RaiseOnOridinalChangedEvent()
        {
            if (OnOridinalChanged != null)
                await OnOridinalChanged.RaiseEvent(this, new EventArgs()).ConfigureAwait(false);
        }

        /// <summary>
        /// Read once per loop pass, so a change takes effect within about one second.
        /// </summary>
        public bool is_Pause { get; set; } = false;

        /// <summary>
        /// Cancelling first stops the countdown before OnDispose is raised; the task returned by
        /// RaiseEvent is not awaited.
        /// </summary>
        public void Dispose()
        {
            token?.Cancel();
            OnDispose?.RaiseEvent(this, new EventArgs());
        }
    }
}
